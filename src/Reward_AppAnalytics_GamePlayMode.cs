/*
 * A reward counting plays of the mode set in countGamePlayMode, as read from app analytics data.
 * When the count reaches rewardTarget, checkContinue calls win. refreshData reads the count afresh
 * for both the "count/target" text and the bar value, so both reflect the analytics data at the
 * moment of the refresh.
 */
using UnityEngine;

public class Reward_AppAnalytics_GamePlayMode : Reward {

	public GamePlayModes.Mode countGamePlayMode;




	protected override void checkContinue () {
		if (DataCenter.Instance.appAnalyticsData.getCountGamePlayMode (countGamePlayMode) >= rewardTarget) {
			win ();
		}
	}
	
	protected override void giveReward () {
		DataCenter.Instance.gameData.totalMoney += rewardMoney;
	}
	
	
	
	protected override void calculateTarget (bool win) {
		rewardTarget = Numbers.getNextNearestNumberDivisable (DataCenter.Instance.appAnalyticsData.getCountGamePlayMode (countGamePlayMode), divisable) + rewardTargetIncrease;
	}
	
	protected override void refreshData (bool win) {
		valueDescription = RewardHelper.getValueDescription (DataCenter.Instance.appAnalyticsData.getCountGamePlayMode (countGamePlayMode), rewardTarget);
		pBarValue = Numbers.getProgressBarValue (DataCenter.Instance.appAnalyticsData.getCountGamePlayMode (countGamePlayMode), rewardOldTarget, rewardTarget);
	}


}
