/*
 * Gameplay part tagged MENU_BUTTONS. When activated or deactivated, it switches itself and its
 * pause and camera buttons together.
 */
using UnityEngine;

public class UI_GamePlay_MenuButtons : UI_GamePlayPart {

	public  UIButton btnPause;
	public  UIButton btnCamera;

	public override void setUp ()
	{
		base.setUp ();
		uiGamePlayPartType = UI_GamePlays.Part.MENU_BUTTONS;
	}
	
	public override void setActivePartContinue (bool active)
	{
		setActivePart(active);

		NGUITools.SetActive(btnPause.gameObject,active);
		NGUITools.SetActive(btnCamera.gameObject, active);
	}
}
