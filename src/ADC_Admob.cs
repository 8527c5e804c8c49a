/*
 * Drives AdMob banners and interstitials through the Prime31 plugin on behalf of the shared
 * AdvertisementCompany base. Banner state lives in three flags. isBannerRequested blocks duplicate
 * createBanner calls, isBannerReceived is set by the received callback, and isBannerHidden tracks
 * the last hideBanner call so showBanner can toggle visibility without recreating the ad.
 * Interstitials are requested at Awake and again whenever a show finds none ready. destroyAllAds
 * removes the banner and clears all three banner flags, so the next show starts a fresh request.
 */
using UnityEngine;

public class ADC_Admob : AdvertisementCompany
{

	public const string testDevice01 = "YOUR_TEST_DEVICE_ID_1";
	public const string testDevice02 = "YOUR_TEST_DEVICE_ID_2";
	public const string testDevice03 = "YOUR_TEST_DEVICE_ID_3";
	#region IDS
	private const string BANNER_ANDROID_ID = "YOUR_ADMOB_ANDROID_BANNER_ID";
	private const string INTERSTITIAL_ANDROID_ID = "YOUR_ADMOB_ANDROID_INTERSTITIAL_ID";
	private const string VIDEO_ANDROID_ID = "";

	private const string BANNER_IOS_ID = "YOUR_ADMOB_IOS_BANNER_ID";
	private const string INTERSTITIAL_IOS_ID = "YOUR_ADMOB_IOS_INTERSTITIAL_ID";
	private const string VIDEO_IOS_ID = "";
	#endregion

	/// <summary>
	/// When true, a banner is hidden as soon as it arrives, so it loads in the background and
	/// appears only after a later showBanner(true).
	/// </summary>
	public bool hideBannerWhenReceived = false;




	public bool isBannerRequested = false;
	public bool isBannerReceived = false;
	public bool isBannerHidden = false;

    public override void setUpInitialsAwake()
	{
		string[] testDevices =  {	
			testDevice01,
			testDevice02,
			testDevice03
		};
      Prime31.AdMob.setTestDevices(testDevices);
    }

    public override void setUpPreloadsAwake()
    {
        preLoadInterstitial();
    }

	public override void showBanner(bool show)
	{

        if (show)
		{
			// Before a banner arrives, a show request only asks for one. preLoadBanner ignores the
			// call while a request is still pending.
			if (!isBannerReceived)
			{
				preLoadBanner();
			}
			else if (isBannerHidden)
			{
				log("Showing banner");
				Prime31.AdMob.hideBanner(false);

				isBannerHidden = false;
			}
			else
			{
				log("Banner is already showing");
			}
		}
		else
		{
			// Hiding before any banner is received does nothing, and it does not cancel a pending
			// request.
			if (isBannerReceived)
			{
				if (!isBannerHidden)
				{
					log("Hiding banner");
					Prime31.AdMob.hideBanner(true);
					isBannerHidden = true;
				}
				else
				{
					log("Banner is already hidden");
				}
			}
		}
	}

	public override void showInterstitial(bool show)
	{

		if (show)
		{
			if (Prime31.AdMob.isInterstitialReady())
			{
				log("Displaying interstitial");
				Prime31.AdMob.displayInterstitial();			
			}
			else
			{
				log("Cannot show interstitial. Not ready");
				preLoadInterstitial();
			}
		}



	}

	public override void preLoadBanner()
	{

		// This guards against duplicate createBanner calls. isBannerRequested is cleared again
		// only by the failure callback or by destroyAllAds.
		if (!isBannerReceived && !isBannerRequested)
		{
			log("Requesting banner");

				// An iPad gets the fixed-size Banner format and other devices get SmartBanner.
				// Both calls take the iOS and Android IDs and dock the banner at the bottom
				// centre.
				if(Device.isDeviceIpad())
				{
					log("Detected Ipad: Requesting normal banner");
					Prime31.AdMob.createBanner(BANNER_IOS_ID, BANNER_ANDROID_ID, Prime31.AdMobBanner.Banner, Prime31.AdMobLocation.BottomCenter);
				}
				else
				{
					Prime31.AdMob.createBanner(BANNER_IOS_ID, BANNER_ANDROID_ID, Prime31.AdMobBanner.SmartBanner, Prime31.AdMobLocation.BottomCenter);
				
				}

			isBannerRequested = true;

		}
		else
		{
			log("Banner already received ( Response to request )");
		}


	}

	/// <summary>
	/// Static, so all ADC_Admob instances share one value, set by preLoadInterstitial and the
	/// interstitial callbacks.
	/// </summary>
	public static bool isInterstitialReceived = false;
	public override void preLoadInterstitial()
	{





		if (!Prime31.AdMob.isInterstitialReady())
		{
			log("Requesting interstitial");
			isInterstitialReceived = false;
			Prime31.AdMob.requestInterstitial(INTERSTITIAL_ANDROID_ID, INTERSTITIAL_IOS_ID);
		}
		else
		{

			isInterstitialReceived = true;
			log("Interstitial already received ( Response to request )");
		}

	}

	public override void destroyAllAds()
	{
		Prime31.AdMob.destroyBanner();
		isBannerRequested = false;
		isBannerReceived = false;
		isBannerHidden = false;
	}



    public override void subscribeEvents()
    {
        Prime31.AdMob.receivedAdEvent += receivedAdEvent;
        Prime31.AdMob.failedToReceiveAdEvent += failedToReceiveAdEvent;

        Prime31.AdMob.interstitialReceivedAdEvent += interstitialReceivedAdEvent;
        Prime31.AdMob.interstitialFailedToReceiveAdEvent += interstitialFailedToReceiveAdEvent;
    }

    public override void unSubscribeEvents()
    {
        Prime31.AdMob.receivedAdEvent -= receivedAdEvent;
        Prime31.AdMob.failedToReceiveAdEvent -= failedToReceiveAdEvent;

        Prime31.AdMob.interstitialReceivedAdEvent -= interstitialReceivedAdEvent;
        Prime31.AdMob.interstitialFailedToReceiveAdEvent -= interstitialFailedToReceiveAdEvent;
    }

    void receivedAdEvent()
    {

        log("bannerReceivedAdEvent");
        isBannerReceived = true;
        if (hideBannerWhenReceived)
        {
            Prime31.AdMob.hideBanner(true);
            isBannerHidden = true;
        }




    }

    void failedToReceiveAdEvent(string error)
    {
        log("bannerFailedToReceiveAdEvent: " + error);
        // Clearing both flags lets the next showBanner(true) issue a new request.
        isBannerReceived = false;
        isBannerRequested = false;
    }


    void interstitialReceivedAdEvent()
    {
        log("interstitialReceivedAdEvent");
        isInterstitialReceived = true;
    }

    void interstitialFailedToReceiveAdEvent(string error)
    {
        isInterstitialReceived = false;

        log("interstitialFailedToReceiveAdEvent: " + error);
    }




}
