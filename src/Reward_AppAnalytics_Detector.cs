/*
 * A reward that tracks how many times the detector chosen in countDetector has been counted in app
 * analytics data. checkContinue wins once that count reaches rewardTarget. giveReward adds
 * rewardMoney straight to totalMoney, so the DOUBLE_CASH doubling in MoneyMakerManager never
 * applies here.
 */
using UnityEngine;

public class Reward_AppAnalytics_Detector : Reward {

	public Detectors.DetectorType countDetector;




	protected override void checkContinue () {
		if (DataCenter.Instance.appAnalyticsData.getCountDetector (countDetector) >= rewardTarget) {
			win ();
		}
	}
	
	protected override void giveReward () {
		DataCenter.Instance.gameData.totalMoney += rewardMoney;
	}



	protected override void calculateTarget (bool win) {
		rewardTarget = Numbers.getNextNearestNumberDivisable (DataCenter.Instance.appAnalyticsData.getCountDetector (countDetector), divisable) + rewardTargetIncrease;
	}
	
	protected override void refreshData (bool win) {
		valueDescription = RewardHelper.getValueDescription (DataCenter.Instance.appAnalyticsData.getCountDetector (countDetector), rewardTarget);
		pBarValue = Numbers.getProgressBarValue (DataCenter.Instance.appAnalyticsData.getCountDetector (countDetector), rewardOldTarget, rewardTarget);
	}


}
