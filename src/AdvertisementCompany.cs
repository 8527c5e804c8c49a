/*
 * Base component for each ad network. Unity's Awake asks the Eligibility object whether this
 * network runs, and if it does, calls the setup hooks that subclasses override. OnEnable
 * subscribes network events and OnDisable unsubscribes them, so handler lifetime follows the
 * component's enabled state. Callers go through showAd, which drops requests when isActive is
 * false and otherwise dispatches by ad type to the virtual show methods. Video reward
 * notifications go out through the static onVideoRewardEarned event, tagged with this component's
 * company value.
 */
using System;
using UnityEngine;

/// <summary>
/// Common methods
/// </summary>
public class AdvertisementCompany : Loggable, IEligible
{


    /// <summary>
    /// EXTR: Just for general listening someone want. Make sure you use with EventListener, that customer unsubscribes
    /// In this, It does not give intel of why ad failed.
    /// </summary>
    public delegate void AdvertisementCompanyVideoReward(Advertisements.Company company);
    /// <summary>
    /// Static, so one subscriber list covers every network component. Listeners receive only the
    /// company that paid out.
    /// </summary>
    public static event AdvertisementCompanyVideoReward onVideoRewardEarned;
    //Eligibility
    public Eligibility eligibility;
    public bool eligible;
    public Advertisements.Company company;

    public bool isActive = true;



    //Interface method
    public bool isEligible()
    {
        return eligible;
    }

    public void checkEligibility()
    {
        // Eligibility is looked up by the concrete runtime type name, so each subclass is judged
        // separately; an ADC_Admob instance is checked under its own type name.
        eligible = eligibility.isEligible(this.GetType().ToString());
    }




    void Awake()
    {
        checkEligibility();
        if (eligible)
        {
            setUpInitialsAwake();
            setUpPreloadsAwake();
        }
        else
        {
            // Disabling the component in Awake stops Start from running for it, and isActive makes
            // showAd reject later requests.
            isActive = false;
            enabled = false;
        }
    }

    void OnEnable()
    {
        subscribeEvents();
        setUpPreloadsAfterOnEnable();
    }

    void OnDisable()
    {
        unSubscribeEvents();
    }

    void Start()
    {
        setUpInitialsStart();
        setUpPreloadsStart();
    }

    //Virtual methods
    public virtual void setUpInitialsAwake()
    {

    }

    public virtual void setUpPreloadsAwake()
    {
    }

    public virtual void subscribeEvents()
    {
    }

    public virtual void unSubscribeEvents()
    {

    }
    //OnEnable
    public virtual void setUpPreloadsAfterOnEnable()
    {
    }


    public virtual void setUpInitialsStart()
    {

    }

    public virtual void setUpPreloadsStart()
    {
    }


    public void showAd(Advertisements.Type type, bool show)
    {
        log("Show ad ( " + type + " ), Bool: " + show);
        if(isActive)
        {
            switch (type)
            {
                case Advertisements.Type.BANNER:
                    showBanner(show);
                    break;
                case Advertisements.Type.INTERSTITIAL:
                    showInterstitial(show);
                    break;
                case Advertisements.Type.VIDEO:
                    showVideo(show);
                    break;
                case Advertisements.Type.APP_WALL:
                    showAppWall(show);
                    break;


                default:
                    break;
            }
        }
        else
        {
            log("is not active");
        }
        
    }

    public virtual void showBanner(bool show)
    {

    }
    public virtual void preLoadBanner()
    {

    }



    public virtual void showInterstitial(bool show)
    {

    }
    public virtual void preLoadInterstitial()
    {

    }


    public virtual void showVideo(bool show)
    {

    }
    public virtual void preLoadVideo()
    {

    }


    public virtual void showAppWall(bool show)
    {

    }
    public virtual void preLoadAppWall()
    {

    }

    public virtual void destroyAllAds()
    {

    }


    /// <summary>
    /// The null check skips raising the event when nobody has subscribed.
    /// </summary>
    public void broadcasrOnVideoDRewardEarned()
    {
        if (onVideoRewardEarned != null)
        {
            onVideoRewardEarned(company);
        }
    }

	public virtual void triggerOnVideoRewardEarnedEventForTest()
	{
		
	}


    /// <summary>
    /// Unlike showAd, this reports inactivity to the caller by returning false as well as logging
    /// it.
    /// </summary>
    public bool isManagerActive()
    {
        if (isActive)
        {
            return true;
        }
        else
        {
            log("Manager is not active.");
            return false;
        }
    }



    protected void log(string info)
    {
        if (isLog)
        {
            MasterDebug.log("AdvertisementCompany ( " + company + " ): " + info);
        }
    }


}
