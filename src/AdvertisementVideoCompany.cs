/*
 * Adds rewarded-video helpers shared by video networks. Subclasses set the received flag from
 * their availability callbacks. earnReward credits a fixed 10000 to the player's money, shows a
 * notification, raises the base reward event and asks for the next video. The three notify methods
 * show fixed messages through the UI notification manager.
 */
using UnityEngine;

public class AdvertisementVideoCompany : AdvertisementCompany
{


    public bool isVideoAdReceived = false;



    /// <summary>
    /// Make sure you confirmed close ads etc before call this function
    /// </summary>
    public void earnReward(int reward)
    {
        DataCenter.Instance.gameData.totalMoney += 10000; //Watch Video and get 10000$
        log("Completed rewarded video ad");
        notifyVideoSuccessfullyFinished();
        broadcasrOnVideoDRewardEarned();

        log("After reward, caching again new video ad");
        preLoadVideo();

    }

    public void notifyNoAvailableVideo()
    {
        UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("No video ad at the moment","Please try again later for some fun ads",0.5f,4f);
    }

    public void notifyVideoSuccessfullyFinished()
    {
        UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("You earned " + StringFormatter.getMoneyAsDollars(10000), "Successfully completed video ad", 0.5f, 8f);
    }

    public void notifyVideoNotFinished()
    {
        UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("You did not finish the video", "Please try to watch full video", 0.5f, 4f);
    }




}
