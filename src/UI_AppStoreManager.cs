/*
 * Shows only the UI items for the running platform's store. All three lists are hidden first, then
 * the Apple list is shown on iOS, the Amazon list on Android when the store setting is Amazon, and
 * the Google list on any other Android store. On non-mobile devices every list is shown instead.
 */
using UnityEngine;

public class UI_AppStoreManager: UI_Manager {

	public GameObject[] appleUIItemsList;
	public GameObject[] googleUIItemsList;
	public GameObject[] amazonUIItemsList;

	public override void setUpInitials()
	{
		setUpLists ();
	}

	private void setUpLists()
	{
		// Hiding everything first leaves just the list chosen below visible.
		setActiveAll (false);

		if (Device.isDeviceIos ()) 
		{
			log("Device is iOS, showing iOS related UI items");
			setActiveAppleUIItemsList (true);
		} 
		else if (Device.isDeviceAndroid ()) 
		{
			log("Device is Android, looking for App Store...");
			// Check Store
			if (AppInfo.Instance.store == Stores.Store.AMAZON_APPS)
			{
				log("Device is Android, Store is " + AppInfo.Instance.store.ToString ()+ ", setting related UI items");
				setActiveAmazonUIItemsList (true);
			}
			else // Google store
			{
				log("Device is Android, Store is " + AppInfo.Instance.store.ToString ()+ ", setting related UI items.  This is last else conditon, store considered as Google Play");
				setActiveGoogleUIItemsList (true);
			}
		}

		// Runs after the platform branches, so off-device it overrides them and shows all three
		// lists together.
		if (!Device.isDeviceMobile ()) 
		{
			// editor, etc
			log("Device is not mobile, showing all UI items");
			setActiveAll (true);
		}

	}

	public void setActiveAppleUIItemsList(bool active)
	{
		for (int a = 0; a < appleUIItemsList.Length; a++) 
		{
			appleUIItemsList[a].SetActive (active);
		}
	}

	public void setActiveGoogleUIItemsList(bool active)
	{
		for (int a = 0; a < googleUIItemsList.Length; a++) 
		{
			googleUIItemsList[a].SetActive (active);
		}
	}

	public void setActiveAmazonUIItemsList(bool active)
	{
		for (int a = 0; a < amazonUIItemsList.Length; a++) 
		{
			amazonUIItemsList[a].SetActive (active);
		}
	}

	public void setActiveAll(bool active)
	{
		setActiveAppleUIItemsList (active);
		setActiveGoogleUIItemsList (active);
		setActiveAmazonUIItemsList (active);
	}

	public void log(string info)
	{
		if (isLog) 
		{
			MasterDebug.log ("UI_AppStoreManager: " + info);
		}
	}
}
