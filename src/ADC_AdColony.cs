/*
 * Adapts the AdColony video SDK to the shared AdvertisementVideoCompany contract. During Awake,
 * setUpInitialsAwake picks a store string, app ID and zone ID from AppInfo's store setting, keeps
 * them in fields and passes them to AdColony.Configure. showVideo later checks and plays that same
 * currentZoneId. Availability callbacks update the inherited isVideoAdReceived flag, and the
 * finish callback either grants the reward through earnReward or tells the player the video was
 * not completed. The availability handler is attached and removed with the component's OnEnable
 * and OnDisable.
 */
using UnityEngine;

public class ADC_AdColony : AdvertisementVideoCompany
{


	#region IDS

	private const string ANDROID_APP_ID = "YOUR_ADCOLONY_ANDROID_APP_ID";
	private const string ANDROID_APP_ZONE_ID = "YOUR_ADCOLONY_ANDROID_ZONE_ID";
	private const string ANDROID_AMAZON_APP_ID = "";
	private const string ANDROID_AMAZON_APP_ZONE_ID = "";

	private const string IOS_APP_ID = "YOUR_ADCOLONY_IOS_APP_ID";
	private const string IOS_APP_ZONE_ID = "YOUR_ADCOLONY_IOS_ZONE_ID";
	#endregion
	/// <summary>
	/// These are set once in setUpInitialsAwake and read by showVideo. The zone field must match a
	/// zone passed to Configure for IsVideoAvailable and ShowVideoAd to target it.
	/// </summary>
	private string currentStore = string.Empty;
	private string currentAppId = string.Empty;
	private string currentZoneId = string.Empty;


    public override void setUpInitialsAwake()
	{
        // This is a plain assignment, not +=, so it replaces any handler already stored in
        // AdColony.OnVideoFinished instead of adding to it.
        AdColony.OnVideoFinished = OnVideoFinished;


        if (AppInfo.Instance.store == Stores.Store.APP_STORE)
        {
            currentStore = "version:1.0,store:google";
            log("Store setting is: " + currentStore + ", This is IOS, store:google will be ignored");
            currentAppId = IOS_APP_ID;
            log("Current zone id is: " + currentAppId);
            currentZoneId = IOS_APP_ZONE_ID;
            log("Current zone id is: " + currentZoneId);

        }
        else if(AppInfo.Instance.store == Stores.Store.GOOGLE_PLAY)
        {
            currentStore = "version:1.0,store:google";
            log("Store setting is: " + currentStore);
            currentAppId = ANDROID_APP_ID;
            log("Current zone id is: " + currentAppId);
            currentZoneId = ANDROID_APP_ZONE_ID;
            log("Current zone id is: " + currentZoneId);
        }
        else if(AppInfo.Instance.store == Stores.Store.AMAZON_APPS)
        {
            currentStore = "version:1.0,store:amazon";
            log("Store setting is: " + currentStore);
            currentAppId = string.Empty;
            log("Current zone id is: " + currentAppId);
            currentZoneId = string.Empty;
            log("Current zone id is: " + currentZoneId);
        }
        else
        {
            log("Cannot find store ( did you foget App.Store setting ? ), and set Store, App ID, Zone ID for Ad Colony");
        }

        // This runs after every branch, so Configure gets whatever the chosen branch left in the
        // three fields. The zone array holds a single zone.
        AdColony.Configure(
        currentStore, //Android: "version:1.0,store:google" OR Amazon: "version:1.0,store:amazon"
        currentAppId,
        new string[] { currentZoneId }); //Zone id. Make sure using proper IOS/Android/Amazon zone ids 
    }

    public override void setUpPreloadsAwake()
    {
        preLoadVideo();
    }

    public override void showVideo(bool show)
	{
		if (show)
		{
            if (AdColony.IsVideoAvailable(currentZoneId))
            {
                log("Showing video");
                AdColony.ShowVideoAd(currentZoneId);
            }
            else
            {
                log("There is no video ad avaliable");
                // When no ad is ready, the player is notified and preLoadVideo is called, which
                // here only logs.
                notifyNoAvailableVideo();
                preLoadVideo();
            }
		}
	}
    public override void preLoadVideo()
    {
        log("Requesting video: AdColony does not have manual cache feature");
    }



	public override void triggerOnVideoRewardEarnedEventForTest()
	{
		earnReward(0);
	}



    public override void destroyAllAds()
    {

    }



	public override void subscribeEvents()
	{
		AdColony.OnAdAvailabilityChange += OnAdVideReceived;
	}

	public override void unSubscribeEvents()
	{
		AdColony.OnAdAvailabilityChange -= OnAdVideReceived;
	}


	void OnVideoFinished(bool ad_was_shown)
	{
		log ("On Video Finished");
		if (ad_was_shown) 
		{
            earnReward(0);
		}
        else
        {
            notifyVideoNotFinished();
        }
	}

    public void OnAdVideReceived(bool available, string zone)
    {
        log("On Video Ad Availibity Changed: " + available + ", ( Zone: " + zone + " )");
        isVideoAdReceived = available;
    }





}
