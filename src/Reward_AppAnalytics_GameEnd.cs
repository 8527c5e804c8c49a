/*
 * A reward driven by the app analytics count for the game end set in countGameEnd. It wins when
 * that count reaches rewardTarget. The next target comes from the current count, rounded by
 * divisable and then raised by rewardTargetIncrease. Progress is shown from rewardOldTarget up to
 * rewardTarget.
 */
using UnityEngine;

public class Reward_AppAnalytics_GameEnd : Reward {

	public GameEnds.End countGameEnd;




	protected override void checkContinue () {
		if (DataCenter.Instance.appAnalyticsData.getCountGameEnd (countGameEnd) >= rewardTarget) {
			win ();
		}
	}
	
	protected override void giveReward () {
		DataCenter.Instance.gameData.totalMoney += rewardMoney;
	}
	
	
	
	protected override void calculateTarget (bool win) {
		rewardTarget = Numbers.getNextNearestNumberDivisable (DataCenter.Instance.appAnalyticsData.getCountGameEnd (countGameEnd), divisable) + rewardTargetIncrease;
	}
	
	protected override void refreshData (bool win) {
		valueDescription = RewardHelper.getValueDescription (DataCenter.Instance.appAnalyticsData.getCountGameEnd (countGameEnd), rewardTarget);
		pBarValue = Numbers.getProgressBarValue (DataCenter.Instance.appAnalyticsData.getCountGameEnd (countGameEnd), rewardOldTarget, rewardTarget);
	}
	
}
