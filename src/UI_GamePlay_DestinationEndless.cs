/*
 * Endless destination HUD. Each updateUI call rewrites every label from game data and the endless
 * destination manager: reached count, best count, countdown, money made, average reward and
 * distance to the current destination.
 */
using UnityEngine;

public class UI_GamePlay_DestinationEndless : UI_GamePlayPart {

	public UILabel lblCollectedAmount;
	public UILabel lblCountdown;
	public UILabel lblMoneyMade;
	public UILabel lblDistance;
	public UILabel lblReward;

	public UILabel lblBest;
	

	public override void updateUI ()
	{
		lblCollectedAmount.text = "+"+DataCenter.Instance.gameData.currentDestinationReach;
		lblBest.text = string.Empty+DataCenter.Instance.gameData.bestObjectCollected;
		lblCountdown.text = Management.Instance.gamePlay.timeManager.getCountDownAsString();
		lblMoneyMade.text ="+"+ StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.currentMoney);
		
		// Distance runs from the selected vehicle to the destination object and is shown with one
		// decimal, so 12.34 becomes "12.3m".
		lblDistance.text = DestinationManager.getDistance(
			
			Management.Instance.game.vehicleManagerAdapter.selectedVehicle.gameObject,
			Management.Instance.gamePlay.destinationEndlessManager.destinationObject.gameObject).ToString("0.0") +"m";
		lblReward.text = StringFormatter.getMoneyAsDollars(Management.Instance.gamePlay.destinationEndlessManager.averageRewardMoney);
	}
}
