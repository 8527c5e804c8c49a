/*
 * Crash counter display. While enabled it listens to the crash detector's static event and punches
 * the crash box's scale on every crash. updateUI shows current crashes against the player's
 * allowance, such as "2/3".
 */
using UnityEngine;

public class UI_GamePlay_Crash : UI_GamePlayPart {
	public GameObject crashBox;
	public UILabel lblCrash;

	void OnEnable(){
		
		Detector_Crash.onObjectCrashed += animateCrash;
	}
	void OnDisable(){
		Detector_Crash.onObjectCrashed -= animateCrash;
	}
	
	public void animateCrash(GameObject crasher,GameObject crashedObject,int crashCounter){
		// Stopping running tweens and restoring scale 1 first keeps back-to-back crashes from
		// stacking punches onto an already enlarged box.
		iTween.Stop(crashBox.gameObject);
		crashBox.transform.localScale = new Vector3 (1, 1, 1);

		float scaleTo = 1.2f;
		iTween.PunchScale( crashBox, new Vector3(scaleTo,scaleTo,scaleTo), 1.5f);
	}

	public override void setActivePartContinue (bool active){
		NGUITools.SetActive(crashBox.gameObject,active);
	}
	
	
	public override void setUp ()
	{
		base.setUp ();
		uiGamePlayPartType = UI_GamePlays.Part.CRASH;
	}
	

	
	public override void updateUI ()
	{
		lblCrash.text = DataCenter.Instance.gameData.currentCrash + "/" + DataCenter.Instance.playerData.playerCrashAllowance;
		
		
	}

	public override void reset()
	{
		iTween.Stop(crashBox.gameObject);
		crashBox.transform.localScale = new Vector3 (1, 1, 1);
	}
}
