using UnityEngine;

/// <summary>
/// A social link; a click opens it and is saved.
/// </summary>
public class SocialItem : ManagerItem
{
	public SocialData.SocialItems socialItemType;
	public string url;
	public bool isClicked;

	public void setUpFromDatabase()
	{
		isClicked = DataCenter.Instance.socialData.getSocialItemClicked(socialItemType);
	}

	public void click()
	{
		Application.OpenURL(url);
		isClicked = true;
		DataCenter.Instance.socialData.setSocialItemClicked(socialItemType, true, true);
	}
}
