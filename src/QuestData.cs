/*
 * Counts completions per quest, with one int per Quests name including NONE, stored under a single
 * dictionary key with 0 as the load default. The increase method reads the current count through
 * the getter and passes it back plus one, so both use the same key and default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// Quest data.
/// </summary>
public class QuestData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_QuestData";
	public const string KEY_LIST_COUNT_QUEST_COMPLETED = "KeyQuestCompleted"+endPrefix;
	
	public Dictionary<string,int> questCompletedCountList;


	public enum Quests
	{
		NONE,
		TAXI,
		AMBULANCE,
		DRIFT,
		FLAG,
		CAR_KEY,
		THUG_LIFE,
		AIR_TIME,
		SPEED_RECORD,
		CHEST,
		
	}

	protected override void loadData()
	{
		loadDictionaryEnum(KEY_LIST_COUNT_QUEST_COMPLETED,  out questCompletedCountList, 0, Enum.GetNames(typeof(Quests)));
	}
	
	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_COUNT_QUEST_COMPLETED, questCompletedCountList);
	}

	public int getCountQuestCompleted(Quests quest){
		
		return getData(questCompletedCountList, quest.ToString(), 0);
	}
	
	public void increaseCountQuestCompleted(Quests quest, bool saveDatabaseNow){
		// For example, a stored count of 2 is read and 3 is passed to setData.
		setData(ref questCompletedCountList, quest.ToString(), getCountQuestCompleted(quest) + 1, saveDatabaseNow);
	}
	
}
