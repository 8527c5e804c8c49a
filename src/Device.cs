using UnityEngine;

/// <summary>
/// Static platform checks wrapping Unity's Application and SystemInfo.
/// </summary>
public class Device : MonoBehaviour
{
	public Device ()
	{

	}

	public static bool isDeviceMobile()
	{
		return Application.isMobilePlatform;
	}

	public static bool isDeviceAndroid()
	{
		if(Application.platform == RuntimePlatform.Android)
		{
			return true;
		}
		return false;
	}

    public static bool isDeviceIos()
    {
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return true;
		}
		return false;
	}

	/**
	* Unity doesn't provides method to determine whether is iPad or not
	* so we have to rely on device model - DO NOT USE other than iOS
	*/
	public static bool isDeviceIpad()
	{
		// Plain substring match on the model name, so it reads true for any model string
		// containing "iPad".
		if(SystemInfo.deviceModel.Contains("iPad"))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Height over width; a 1080 by 1920 portrait screen gives about 1.78.
	/// </summary>
	public static float getResolutionScale()
	{
		return (float)Screen.height/ Screen.width;
	}
}
