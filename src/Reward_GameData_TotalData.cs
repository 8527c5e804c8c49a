/*
 * A distance reward: only the M_TOTAL_DISTANCE and S_TOTAL_DISTANCE types can win, when
 * totalDistance reaches rewardTarget, and any other type never wins. Distance is truncated to int
 * for the target and the display, so 12.7 against a target of 20 shows "12/20 km".
 */
using UnityEngine;

public class Reward_GameData_TotalData : Reward {

	protected override void checkContinue () {
		if (reward == RewardData.Reward.M_TOTAL_DISTANCE || reward == RewardData.Reward.S_TOTAL_DISTANCE) {
			if (DataCenter.Instance.gameData.totalDistance >= rewardTarget) {
				win ();
			}

		} 
	}

	protected override void giveReward () {
		DataCenter.Instance.gameData.totalMoney += rewardMoney;
	}


	
	protected override void calculateTarget (bool win) {
		rewardTarget = Numbers.getNextNearestNumberDivisable ((int)DataCenter.Instance.gameData.totalDistance, divisable) + rewardTargetIncrease;
	}
	
	protected override void refreshData (bool win) {
        valueDescription = RewardHelper.getValueDescription((int)DataCenter.Instance.gameData.totalDistance, rewardTarget) + " km";
		pBarValue = Numbers.getProgressBarValue ((int)DataCenter.Instance.gameData.totalDistance, rewardOldTarget, rewardTarget);
	}
}
