using UnityEngine;

public class GameEnd_Crash : GameEnd{
	
	//subscriptions
	public override void subscribeEvents() {
		Detector_Crash.onObjectCrashed += crash;
	}
	public override void unsubscribeEvents() {
		Detector_Crash.onObjectCrashed -= crash;
	}
	/// <summary>
	/// Counter comes from the detector; crasher and crashedObject are ignored here.
	/// </summary>
	public void crash (GameObject crasher, GameObject crashedObject,int crashCounter){
		//crashing times is visible to level design - end game after crash
		if (crashCounter > DataCenter.Instance.playerData.playerCrashAllowance){
			endGame();
		}
	}
}
