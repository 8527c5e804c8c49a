/*
 * Completes the current level and ends the game each time the single-destination-reached event
 * fires while subscribed.
 */
using UnityEngine;

public class GameEnd_DestinationSingleLevelReached : GameEnd {
	
	//subscriptions
	public override void subscribeEvents() {
		Detector_DestinationReach.onDestinationSingleReached += destinationReached;
	}
	public override void unsubscribeEvents() {
		Detector_DestinationReach.onDestinationSingleReached -= destinationReached;
	}
	
	/// <summary>
	/// Level completion is recorded before endGame runs.
	/// </summary>
	public void destinationReached(){
		Management.Instance.game.levelManager. completeCurrentLevel();
		endGame();
	}
}
