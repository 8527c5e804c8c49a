/*
 * Keeps state for a daily mission: a bool per TodayMissions name, the mission's start date as a
 * string and an int reward, each under its own key. loadData reads all three and saveData writes
 * all three back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TodayMissionData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_TodayMissionData";
	public const string KEY_LIST_TODAY_MISSIONS = "KeyTodayMissions"+endPrefix;
	public const string KEY_STRING_DATE_TODAY_MISSION_STARTED = "KeyDateTodayMissionStarted"+endPrefix;
	public const string KEY_INT_TODAY_MISSION_REWARD = "KeyTodayMissionReward"+endPrefix;
	
	public Dictionary<string,bool> todayMissionsList;
	public int todayMissionReward;
	
	/// <summary>
	/// loadData passes this field's current value as the default, so the initializer is the value
	/// given when reading the date.
	/// </summary>
	public string dateTodayMissionStarted = string.Empty;
	
	public enum TodayMissions{
		FIND_CHEST,
	}
	
	protected override void loadData()
	{
		loadDictionaryEnum(KEY_LIST_TODAY_MISSIONS,  out todayMissionsList, false, Enum.GetNames(typeof(TodayMissions)));
		
		dateTodayMissionStarted = DB.loadDataString(KEY_STRING_DATE_TODAY_MISSION_STARTED, dateTodayMissionStarted);
		
		todayMissionReward = DB.loadDataInt(KEY_INT_TODAY_MISSION_REWARD, 0);

	}
	
	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_TODAY_MISSIONS, todayMissionsList);
		
		DB.saveDataString(KEY_STRING_DATE_TODAY_MISSION_STARTED, dateTodayMissionStarted);
		
		DB.saveDataInt(KEY_INT_TODAY_MISSION_REWARD, todayMissionReward);
	}
	
	public bool getTodayMissionCondition(TodayMissions todayMission){
		return getData(todayMissionsList, todayMission.ToString());
	}
	
	/// <summary>
	/// Only the bool list has a setter; the date and the reward are public fields that reach DB
	/// only through saveData.
	/// </summary>
	public void setTodayMissionCondition(TodayMissions todayMission, bool setAsTodayMission, bool saveDatabaseNow){
		
		setData(ref todayMissionsList, todayMission.ToString(), setAsTodayMission, saveDatabaseNow);
	}
}
