/*
 * Builds the list of in-use SocialItem components from the direct children of socialItemsParent,
 * and asks for a rating on some home menu openings. setUpInitials must run first, because
 * menuOpned finds the RATE item through getSocialItem, which searches socialItemsList.
 */
using UnityEngine;
using System.Collections.Generic;

public class SocialManager : GameManager {

	public GameObject socialItemsParent;

	public List<SocialItem> socialItemsList;


	#region	IGameManager members
	public override void setUpInitials () {
		setUpItems ();

		// Subscribed here and removed only at destroy, so calling setUpInitials twice shows the
		// popup twice.
		UI_Menu.onUIMenuOpened += menuOpned;
	}

	void OnDestroy () {
		UI_Menu.onUIMenuOpened -= menuOpned;
	}



	public void menuOpned (UI_Menus.Menu uiMenuType) {
		if (uiMenuType == UI_Menus.Menu.HOME) {
			int countHomeClick = DataCenter.Instance.appAnalyticsData.getCountNotPersistent (AppAnalyticsData.CountsNotPersistent.HOME_CLICK);
			int appOpenCount = DataCenter.Instance.appAnalyticsData.getCountUniversal (AppAnalyticsData.CountsUniversal.APP_OPEN);
			// The rate popup needs more than one app open, a nonzero home-click count that is a
			// multiple of ten, and a RATE item that has not been clicked. For example, with two
			// app opens, a count of 20 shows the popup, while 15 or 0 do not.
			if (appOpenCount > 1 && countHomeClick != 0 && (countHomeClick % 10) == 0 && (getSocialItem (SocialData.SocialItems.RATE).isClicked == false)) {
				UI_MainManager.Instance.uiPopUpManager.setPopUp(UI_PopUps.PopUp.RATE);
			}
		}
	}



	#endregion

	#region methods
	public void setUpItems () {
		socialItemsList = new List<SocialItem> ();
		
		for (int a = 0; a < socialItemsParent.transform.childCount; a++) {
			
			if (socialItemsParent.transform.GetChild (a).GetComponent <SocialItem> () != null) {
				
				SocialItem socialItem = socialItemsParent.transform.GetChild (a).GetComponent <SocialItem> ();
				
				// Items not in use are left out of the list, so getSocialItem logs and returns
				// null for them.
				if (socialItem.isInUse) {
					socialItem.setUpFromDatabase ();
					
					socialItemsList.Add (socialItem);
				} else {
					log ("Developer decided not to use this social item: " + socialItem.ToString ());
				}
			}
		}
	}
	
	
	public SocialItem getSocialItem (SocialData.SocialItems socialItemType) {
		
		SocialItem socialItem = null;
		for (int a = 0; a < socialItemsList.Count; a++) {
			
			// The first item of a matching type wins, so a duplicated type hides any later items.
			if (socialItemsList [a].socialItemType == socialItemType) {
				socialItem = socialItemsList [a];
				break;
			}
		}
		
		if (socialItem == null) {
			log ("NULL social item: " + socialItemType.ToString () + ". Please check social item list, add the social item to list");
		}
		
		return socialItem;
	}
	#endregion


}
