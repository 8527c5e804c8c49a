using UnityEngine;

/// <summary>
/// A driving control: NGUI's press and click, and each frame while active, the pressing or not
/// pressing update.
/// </summary>
public class BtnVehicleControl : MonoBehaviour
{
	public bool isActive;
	protected bool isPressing;

	void OnPress(bool pressed)
	{
		isPressing = pressed;
	}

	void OnClick()
	{
		click();
	}

	void Update()
	{
		if (isActive)
		{
			updateControl();
			if (isPressing)
			{
				pressingUpdate();
			}
			else
			{
				notPressingUpdate();
			}
		}
	}

	public virtual void setUpInitials()
	{
	}

	public virtual void setUpBeforeRun()
	{
	}

	public void reset()
	{
		isPressing = false;
		resetContinue();
	}

	protected virtual void click()
	{
	}

	protected virtual void updateControl()
	{
	}

	protected virtual void pressingUpdate()
	{
	}

	protected virtual void notPressingUpdate()
	{
	}

	protected virtual void resetContinue()
	{
	}
}
