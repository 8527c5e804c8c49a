/*
 * On click, asks the shared pop-up manager to open the configured pop-up type or close the current
 * pop-up.
 */
using UnityEngine;

public class BtnPopUp : MonoBehaviour {

	public enum Action
	{
		OPEN = 0,
		CLOSE
	}

	public Action action;
	public UI_PopUps.PopUp popUpType;
	
	void OnClick()
	{
		if (action == Action.OPEN) 
		{
			UI_MainManager.Instance.uiPopUpManager.setPopUp(popUpType);
		}
		else if (action == Action.CLOSE)
		{
			UI_MainManager.Instance.uiPopUpManager.closeCurrentPopUp ();
		}
	}
}
