/*
 * Drives the in-game UI parts. Setup and reset hide every part in the array, useUIGamePlayPart
 * registers a part as active, setGamePlay(false) shows and sets up the registered parts, and
 * Update refreshes active parts on an interval. setUpInitials creates the active list, so it must
 * run before Update or the other calls.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_GamePlayManager : UI_Manager {

	public UI_GamePlayPart[] uiGamePlayPartList;

	public List<UI_GamePlayPart> activeUIGamePlayPartList;


	public float timer;
	public float intervalTime = 0.1f;

	public override void setUpInitials()
	{
		activeUIGamePlayPartList = new List<UI_GamePlayPart> ();
		for (int a = 0; a < uiGamePlayPartList.Length; a++) 
		{
			setActiveUIGamePlayPart(uiGamePlayPartList[a].uiGamePlayPartType, false);
		}
	}

	void Update()
	{
		// With intervalTime 0.1, active parts refresh about ten times a second. The timer goes
		// back to zero, so any overshoot past the interval is dropped.
		timer += Time.deltaTime;
		if (timer >= intervalTime) 
		{
			for (int a = 0; a < activeUIGamePlayPartList.Count; a++) 
			{
				activeUIGamePlayPartList [a].updateUI ();
			}

			timer = 0;
		}
	}

	public void setGamePlay(bool fromPause)
	{
		Debug.Log ("Set game play");
		if (!fromPause) 
		{
			for (int a = 0; a < activeUIGamePlayPartList.Count; a++) 
			{
				// Re-activating calls reset before setUp, so each registered part starts fresh
				// when play begins, but not when resuming from pause.
				setActiveUIGamePlayPart(activeUIGamePlayPartList[a].uiGamePlayPartType, true);
			}
		}
	}

	public void useUIGamePlayPart(UI_GamePlays.Part partType)
	{
		UI_GamePlayPart currPart = getUIGamePlayPart (partType);
		if (!activeUIGamePlayPartList.Contains (currPart )) 
		{
			activeUIGamePlayPartList.Add (currPart);
		}
	}

	private void setActiveUIGamePlayPart(UI_GamePlays.Part partType, bool active)
	{
		UI_GamePlayPart currPart = getUIGamePlayPart (partType);

		currPart.reset ();
		
		currPart.setActivePart (active);
		
		NGUITools.SetActive (currPart.gameObject, active);
		
		if (active) 
		{
			currPart.setUp();
		}
	}

	private UI_GamePlayPart getUIGamePlayPart(UI_GamePlays.Part partType)
	{
		UI_GamePlayPart currPart = null;
		// Takes the first part whose type matches, so later duplicates are never reached. A
		// missing type is logged and yields null.
		for (int a = 0; a < uiGamePlayPartList.Length; a++)
		{
			if (uiGamePlayPartList [a].uiGamePlayPartType == partType) 
			{
				currPart = uiGamePlayPartList[a];
				break;
			}
		}

		// Error check
		if (currPart == null) 
		{
			log ("NULL part: " + partType.ToString() + ". Please set part enum type, and check all parts");
		}

		return currPart;
	}

	public override void reset()
	{
		activeUIGamePlayPartList.Clear ();
		for (int a = 0; a < uiGamePlayPartList.Length; a++) 
		{
			setActiveUIGamePlayPart(uiGamePlayPartList[a].uiGamePlayPartType, false);
		}
		timer = 0;

	}

	public void log(string info)
	{
		MasterDebug.log ("UI_GamePlayManager: " + info);
	}


}
