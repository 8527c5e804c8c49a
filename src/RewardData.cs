/*
 * Stores per-reward state in four dictionaries that share the Reward names as keys: a bool
 * condition, an int multiplier, and new and old int targets. A separate bool records whether the
 * rewards were first calculated. loadData reads that bool with default false and each dictionary
 * with its own default (false, 1, 0, 0); saveData writes all five back under the same keys.
 * Getters and setters map a Reward to its name.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Reward data.
/// </summary>
public class RewardData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_RewardData";
	public const string KEY_BOOL_REWARDS_FIRSTIMECALCULATION = "KeyRewardsFirstTimeCalculation"+endPrefix;
	public const string KEY_LIST_REWARDS = "KeyRewards"+endPrefix;
	public const string KEY_LIST_REWARDS_MULTIPLIER = "KeyRewardsMultiplier"+endPrefix;
	public const string KEY_LIST_REWARDS_NEW_TARGET = "KeyRewardsNewTarget"+endPrefix;
	public const string KEY_LIST_REWARDS_OLD_TARGET = "KeyRewardsOldTarget"+endPrefix;
	
	/// <summary>
	/// This flag is loaded and saved as a plain bool rather than through a dictionary, and there is
	/// no setter method for it.
	/// </summary>
	public bool isRewardsFirstTimeCalculated;
	
	public Dictionary<string,bool> rewardsList;
	public Dictionary<string,int> rewardsMultiplerList;
	public Dictionary<string,int> rewardsNewTargetList;
	public Dictionary<string,int> rewardsOldTargetList;
	
	public enum Reward{
		NONE,
		M_APP_OPEN,
		S_APP_OPEN,
		M_GAME_FAIL,
		M_GAME_WIN,
		M_TOTAL_SCORE,
		M_TOTAL_DISTANCE,
		S_TOTAL_CRASH,
		M_TOTAL_CRASH,
		S_TOTAL_PARK,
		M_TOTAL_PARK,
		S_GAME_FAIL,
		S_GAME_WIN,
		M_TOTAL_DESTINATION_ENDLESS_REACH,
		S_TOTAL_DESTINATION_ENDLESS_REACH,
		M_TOTAL_DESTINATION_SINGLE_REACH,
		S_TOTAL_DESTINATION_SINGLE_REACH,
		S_TOTAL_DISTANCE,
	}
	
	protected override void loadData(){
		
		isRewardsFirstTimeCalculated =  DB.loadDataBool(KEY_BOOL_REWARDS_FIRSTIMECALCULATION, false);
		
		loadDictionaryEnum(KEY_LIST_REWARDS,  out rewardsList, false, Enum.GetNames(typeof(Reward)));
		// Multipliers default to 1 rather than 0, and getRewardMultiplier passes the same 1, so
		// loading and reading agree.
		loadDictionaryEnum(KEY_LIST_REWARDS_MULTIPLIER, out rewardsMultiplerList, 1, Enum.GetNames(typeof(Reward)));
		loadDictionaryEnum(KEY_LIST_REWARDS_NEW_TARGET,	out rewardsNewTargetList, 0, Enum.GetNames(typeof(Reward)));
		loadDictionaryEnum(KEY_LIST_REWARDS_OLD_TARGET,	out rewardsOldTargetList, 0, Enum.GetNames(typeof(Reward)));
	}
	protected override void saveData(){
		
		DB.saveDataBool(KEY_BOOL_REWARDS_FIRSTIMECALCULATION, isRewardsFirstTimeCalculated);
		
		DB.saveDataDictionary(KEY_LIST_REWARDS, rewardsList);
		DB.saveDataDictionary(KEY_LIST_REWARDS_MULTIPLIER, rewardsMultiplerList);
		DB.saveDataDictionary(KEY_LIST_REWARDS_NEW_TARGET, rewardsNewTargetList);
		DB.saveDataDictionary(KEY_LIST_REWARDS_OLD_TARGET, rewardsOldTargetList);
	}
	
	
	public bool getRewardCondition(Reward reward){
		return getData(rewardsList, reward.ToString());
	}
	
	public int getRewardMultiplier(Reward reward){
		
		return getData(rewardsMultiplerList, reward.ToString(), 1);
	}
	
	/// <summary>
	/// This passes no default, unlike getRewardMultiplier; the target lists were loaded with 0.
	/// </summary>
	public int getRewardNewTarget(Reward reward){
		
		return getData(rewardsNewTargetList, reward.ToString());
	}
	
	public int getRewardOldTarget(Reward reward){
		
		return getData(rewardsOldTargetList, reward.ToString());
	}

	/// <summary>
	/// The condition is written under the member's name; as with every dictionary here, renaming a
	/// Reward member moves its saved value to a new key.
	/// </summary>
	public void setRewardCondition(Reward reward, bool used, bool saveDatabaseNow){
		
		
		setData(ref rewardsList, reward.ToString(), used, saveDatabaseNow);
	}
	
	public void setRewardMultiplier(Reward reward, int multiplier, bool saveDatabaseNow){

		setData(ref rewardsMultiplerList, reward.ToString(), multiplier, saveDatabaseNow);
	}
	
	public void setRewardNewTarget(Reward reward, int newTarget, bool saveDatabaseNow){
		
		
		setData(ref rewardsNewTargetList, reward.ToString(), newTarget, saveDatabaseNow);
	}
	
	public void setRewardOldTarget(Reward reward, int oldTarget, bool saveDatabaseNow){
		
		
		setData(ref rewardsOldTargetList, reward.ToString(), oldTarget, saveDatabaseNow);
	}

}
