using UnityEngine;

/// <summary>
/// Shows a headline and a description, and hides them after fading in, staying and fading out, in
/// unscaled time, since menus run with time stopped.
/// </summary>
public class UI_NotificationManager : UI_Manager
{
	public GameObject notification;
	public UILabel lblHeadline;
	public UILabel lblDescription;

	private float timer;
	private float showTime;

	public override void setUpInitials()
	{
		NGUITools.SetActive(notification, false);
	}

	public void showNotificationGeneral(string headline, string description, float fadeTime, float stayTime)
	{
		lblHeadline.text = headline;
		lblDescription.text = description;
		NGUITools.SetActive(notification, true);

		timer = 0f;
		showTime = fadeTime + stayTime + fadeTime;
	}

	void Update()
	{
		if (notification.activeSelf)
		{
			timer += Time.unscaledDeltaTime;
			if (timer >= showTime)
			{
				NGUITools.SetActive(notification, false);
			}
		}
	}
}
