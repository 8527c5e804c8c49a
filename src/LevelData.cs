/*
 * Tracks progress per map and per map-level pair: unlocked and completed flags for maps, and
 * unlocked, completed and star values for levels. loadData builds one string key per pair, fills
 * five dictionaries through loadDictionaryEnum, then unlocks the first map and its first level.
 * saveData writes the same five dictionaries back under the same constant keys. Getters and
 * setters turn enum values into those keys.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LevelData : DataObjectDictionaryEnum
{
	/// <summary>
	/// Every storage key here ends with this suffix, e.g. "KeyMapsUnlocked_LevelData"; changing it
	/// or a key name stores the data under a different key.
	/// </summary>
	public const string endPrefix = "_LevelData";
	public const string KEY_LIST_MAPS_UNLOCKED = "KeyMapsUnlocked"+endPrefix;
	public const string KEY_LIST_MAPS_COMPLETED = "KeyMapsCompleted"+endPrefix;
	public const string KEY_LIST_LEVELS_UNLOCKED = "KeyLevelsUnlocked"+endPrefix;
	public const string KEY_LIST_LEVELS_COMPLETED = "KeyLevelsCompleted"+endPrefix;
	public const string KEY_LIST_LEVEL_STARS = "KeyLevelStars"+endPrefix;
	
	/// <summary>
	/// The map dictionaries are keyed by Maps member names; the three level dictionaries are keyed
	/// by getLevelKey strings.
	/// </summary>
	public Dictionary<string,bool> mapUnlockedList;
	public Dictionary<string,bool> mapCompletedList;
	public Dictionary<string,bool> levelUnlockedlList;
	public Dictionary<string,bool> levelCompletedlList;
	public Dictionary<string,int> levelStarList;

	public enum Maps{
		MAP_001,
		MAP_002,
		MAP_003,
		MAP_004,
		MAP_005,
		MAP_999_COMING_SOON,
	}
	
	public enum Levels{
		LEVEL_001,
		LEVEL_002,
		LEVEL_003,
		LEVEL_004,
		LEVEL_005,
		LEVEL_006,
		LEVEL_007,
		LEVEL_008,
		LEVEL_009,
		LEVEL_010,
		LEVEL_011,
		LEVEL_012,
		LEVEL_013,
		LEVEL_014,
		LEVEL_015,
		LEVEL_016,
		LEVEL_017,
		LEVEL_018,
		LEVEL_019,
		LEVEL_020,
		LEVEL_021,
		LEVEL_022,
		LEVEL_023,
		LEVEL_024,
		LEVEL_025,
		LEVEL_026,
		LEVEL_027,
		LEVEL_028,
		LEVEL_029,
		LEVEL_030,
		LEVEL_031,
		LEVEL_032,
		LEVEL_033,
		LEVEL_034,
		LEVEL_035,
		LEVEL_036,
		LEVEL_037,
		LEVEL_038,
		LEVEL_039,
		LEVEL_040,
		LEVEL_041,
		LEVEL_042,
		LEVEL_043,
		LEVEL_044,
		LEVEL_045,
		LEVEL_046,
		LEVEL_047,
		LEVEL_048,
		LEVEL_049,
		LEVEL_050,
	}
	
	protected override void loadData()
	{
		// Keys are built in map-major order: all 50 levels of MAP_001, then MAP_002, and so on,
		// giving 6 × 50 = 300 keys, including pairs for MAP_999_COMING_SOON.
		List<string> levelKeys = new List<string>();
		
		foreach(Maps map in Enum.GetValues(typeof(Maps)))
		{
			foreach(Levels level in Enum.GetValues(typeof(Levels)))
			{
				levelKeys.Add( getLevelKey(map, level));
			}
		}
		
		loadDictionaryEnum(KEY_LIST_MAPS_UNLOCKED,  out mapUnlockedList, false, Enum.GetNames(typeof(Maps)));
		loadDictionaryEnum(KEY_LIST_MAPS_COMPLETED, out mapCompletedList, false, Enum.GetNames(typeof(Maps)));
		
		// Each ToArray() call builds a new array from the same list, so the three level
		// dictionaries get identical key sets.
		loadDictionaryEnum(KEY_LIST_LEVELS_UNLOCKED, out levelUnlockedlList, false, levelKeys.ToArray());
		loadDictionaryEnum(KEY_LIST_LEVELS_COMPLETED, out levelCompletedlList, false, levelKeys.ToArray());
		loadDictionaryEnum(KEY_LIST_LEVEL_STARS, out levelStarList, 0, levelKeys.ToArray());
		
		// This runs after the stored values are read, on every load, with saveDatabaseNow false.
		setMapUnlocked(Maps.MAP_001, true, false);
		setLevelUnlocked(Maps.MAP_001, LevelData.Levels.LEVEL_001, true, false);
	}
	
	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_MAPS_UNLOCKED, mapUnlockedList);
		DB.saveDataDictionary(KEY_LIST_MAPS_COMPLETED, mapCompletedList);
		DB.saveDataDictionary(KEY_LIST_LEVELS_UNLOCKED, levelUnlockedlList);
		DB.saveDataDictionary(KEY_LIST_LEVELS_COMPLETED, levelCompletedlList);
		DB.saveDataDictionary(KEY_LIST_LEVEL_STARS, levelStarList);
	}
	
	/// <summary>
	/// The key comes from ToString(), so renaming a Maps member changes the key its saved flags are
	/// read from.
	/// </summary>
	public bool getMapUnlocked(Maps map){
		
		return getData(mapUnlockedList, map.ToString(), false);
	}
	public bool getMapCompleted(Maps map){
		
		return getData(mapCompletedList, map.ToString(), false);
	}
	
	
	/// <summary>
	/// This uses the same key scheme as loadData; e.g. MAP_002 with LEVEL_010 reads key
	/// "MAP_002LEVEL_010".
	/// </summary>
	public bool getLevelUnclocked(Maps map, Levels level){
		
		return getData(levelUnlockedlList, getLevelKey(map, level), false);
	}
	public bool getLevelCompleted(Maps map, Levels level){
		return getData(levelCompletedlList, getLevelKey(map, level), false);
	}
	public int getLevelStars(Maps map, Levels level){
		return getData(levelStarList, getLevelKey(map, level), 0);
	}
	
	public void setMapUnlocked(Maps map, bool unlocked, bool saveDatabaseNow){
		
		setData(ref mapUnlockedList, map.ToString(), unlocked, saveDatabaseNow);
	}
	
	public void setMapCompleted(Maps map, bool completed, bool saveDatabaseNow){

		setData(ref mapCompletedList, map.ToString(), completed, saveDatabaseNow);
	}
	
	public void setLevelUnlocked(Maps map, Levels level, bool unlocked, bool saveDatabaseNow){

		setData(ref levelUnlockedlList,getLevelKey(map,level), unlocked, saveDatabaseNow);
	}
	
	public void setLevelCompleted(Maps map, Levels level, bool completed, bool saveDatabaseNow){
		
		setData(ref levelCompletedlList,getLevelKey(map,level), completed, saveDatabaseNow);
	}
	
	public void setLevelStars(Maps map, Levels level, int stars, bool saveDatabaseNow){
		
		setData(ref levelStarList,getLevelKey(map,level), stars, saveDatabaseNow);
	}
	
	/// <summary>
	/// The names are joined with no separator, and the result stays unambiguous because every Maps
	/// name starts with "MAP_" and every Levels name starts with "LEVEL_".
	/// </summary>
	private string getLevelKey(Maps map, Levels level){
		return map.ToString()+level.ToString();
	}
}
