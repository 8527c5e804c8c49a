/*
 * Collects the Reward components on the direct children of rewardsUsedParent, sets up those marked
 * in use, and checks them again whenever the rewards or home menu opens. setUpRewards must run
 * before checkRewards or getReward, since both read rewardsList, which it rebuilds from scratch on
 * each call. checkRewards calls check on every listed reward in child order, raises
 * onRewardsChecked, then saves reward data.
 */
using UnityEngine;
using System.Collections.Generic;

public class RewardManager : GameManager {

	public delegate void RewardManagerEventHandlerOnRewardsChecked ();
	public static event RewardManagerEventHandlerOnRewardsChecked onRewardsChecked;

	public GameObject rewardsUsedParent;
	
	public List<Reward> rewardsList;

	void OnEnable () {
		UI_Menu.onUIMenuOpened += menuOpened;
	}

	void OnDisable () {
		UI_Menu.onUIMenuOpened -= menuOpened;
	}


	#region IGameManager members

	public override void setUpInitials() {
		setUpRewards ();
	}

	#endregion

	#region event handlers

	public void menuOpened (UI_Menus.Menu menuType) {
		if (menuType == UI_Menus.Menu.REWARDS || menuType == UI_Menus.Menu.HOME) {
			checkRewards (true);
		}
	}

	#endregion

	
	#region public  methods
	
	public void setUpRewards () {
		rewardsList = new List<Reward> ();
		
		for (int a = 0; a < rewardsUsedParent.transform.childCount; a++) {
			
			if (rewardsUsedParent.transform.GetChild (a).GetComponent <Reward> () != null) {
				
				Reward reward = rewardsUsedParent.transform.GetChild (a).GetComponent <Reward> ();
				
				// Rewards not in use never enter rewardsList, so getReward logs and returns null
				// for them.
				if (reward.isInUse) {
					reward.setUpFromDatabase ();
					reward.setUpInitials ();
					
					rewardsList.Add (reward);
				} 
				else {
					log ("Developer decided not to use this reward: " + reward.ToString ());
				}
			}
		}

		// This flag is set even when no child carries a Reward component.
		DataCenter.Instance.rewardData.isRewardsFirstTimeCalculated = true;
	}
	
	public void checkRewards (bool includeManualChecks) {
		
		log ("Checking rewards...");
		
		for (int a = 0; a < rewardsList.Count; a++) {
			rewardsList [a].check ();
		}

		// The null test skips raising the event when nothing is subscribed.
		if (onRewardsChecked != null) {
			onRewardsChecked ();
		}

		DataCenter.Instance.rewardData.save();
	}
	
	
	public Reward getReward (RewardData.Reward rewardType) {
		
		Reward rewardFound = null;
		for (int a = 0; a < rewardsList.Count; a++) {
			
			// The first match in child order wins, so a duplicated reward type hides any later
			// ones.
			if (rewardsList [a].reward == rewardType) {
				rewardFound = rewardsList [a];
				break;
			}
		}
		
		if (rewardFound == null) {
			log ("NULL reward: " + rewardType.ToString () + ". Please check rewards list, add the reward to list");
		} 
		
		return rewardFound;
	}

	#endregion






}
