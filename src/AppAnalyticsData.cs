/*
 * Keeps counters keyed by enum value names, in five dictionaries. Four of them are loaded and
 * saved under their own database keys; countNotPersistentList exists only in memory. loadData
 * fills each persistent dictionary from its key, with the enum's names and 0 as the default. Every
 * increase reads the current value through getData and writes it plus one through setData, and a
 * flag tells whether to save at once.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// Counts of detector hits, game ends, game starts per mode and app opens, saved; and counts kept only
/// while the app runs.
/// </summary>
public class AppAnalyticsData : DataObjectDictionaryEnum
{
	/// <summary>
	/// Appended to every key here, to keep these keys apart from those of other data objects.
	/// </summary>
	public const string endPrefix = "_AppAnalyticsData";
	public const string KEY_LIST_COUNT_DETECTOR = "KeyCountDetector"+endPrefix;
	public const string KEY_LIST_COUNT_GAME_END = "KeyCountGameEnd"+endPrefix;
	public const string KEY_LIST_COUNT_GAME_PLAY_MODE = "KeyCountGamePlayMode"+endPrefix;
	public const string KEY_LIST_COUNT_UNIVERSAL = "KeyCountUniversal"+endPrefix;

	public Dictionary<string,int> countDetectorList;
	public Dictionary<string,int> countGameEndList;
	public Dictionary<string,int> countGamePlayModeList;
	public Dictionary<string,int> countUniversalList;
	/// <summary>
	/// Created with the object rather than in loadData, and left out of saveData, so these counts
	/// start at nothing each run and are never stored.
	/// </summary>
	public Dictionary<string,int> countNotPersistentList = new Dictionary<string,int>();

	public enum CountsUniversal{
		APP_OPEN,
	}

	public enum CountsNotPersistent{
		HOME_CLICK,
	}

	protected override void loadData()
	{
		// Each dictionary is loaded with the names of its own enum as keys.
		loadDictionaryEnum(KEY_LIST_COUNT_DETECTOR, out countDetectorList, 0, Enum.GetNames(typeof(Detectors.DetectorType)));
		loadDictionaryEnum(KEY_LIST_COUNT_GAME_END, out countGameEndList, 0, Enum.GetNames(typeof(GameEnds.End)));
		loadDictionaryEnum(KEY_LIST_COUNT_GAME_PLAY_MODE, out countGamePlayModeList, 0, Enum.GetNames(typeof(GamePlayModes.Mode)));
		loadDictionaryEnum(KEY_LIST_COUNT_UNIVERSAL, out countUniversalList, 0, Enum.GetNames(typeof(CountsUniversal)));
	}

	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_COUNT_DETECTOR, countDetectorList);
		DB.saveDataDictionary(KEY_LIST_COUNT_GAME_END, countGameEndList);
		DB.saveDataDictionary(KEY_LIST_COUNT_GAME_PLAY_MODE, countGamePlayModeList);
		DB.saveDataDictionary(KEY_LIST_COUNT_UNIVERSAL, countUniversalList);
	}

	public int getCountDetector(Detectors.DetectorType detectorType){
		// The key is the enum value's name, the same text loadData passed in.
		return getData(countDetectorList, detectorType.ToString());
	}

	public int getCountGameEnd(GameEnds.End gameEnd){
		return getData(countGameEndList, gameEnd.ToString());
	}

	public int getCountGamePlayMode(GamePlayModes.Mode mode){
		return getData(countGamePlayModeList, mode.ToString());
	}

	public int getCountUniversal(CountsUniversal count){
		return getData(countUniversalList, count.ToString());
	}

	public int getCountNotPersistent(CountsNotPersistent count){
		return getData(countNotPersistentList, count.ToString());
	}

	public void increaseCountDetector(Detectors.DetectorType detectorType, bool saveDatabaseNow){
		increaseCount(ref countDetectorList, detectorType.ToString(), saveDatabaseNow);
	}

	public void increaseCountGameEnd(GameEnds.End gameEnd, bool saveDatabaseNow){
		increaseCount(ref countGameEndList, gameEnd.ToString(), saveDatabaseNow);
	}

	public void increaseCountGamePlayMode(GamePlayModes.Mode mode, bool saveDatabaseNow){
		increaseCount(ref countGamePlayModeList, mode.ToString(), saveDatabaseNow);
	}

	public void increaseCountUniversal(CountsUniversal count, bool saveDatabaseNow){
		increaseCount(ref countUniversalList, count.ToString(), saveDatabaseNow);
	}

	public void increaseCountNotPersistent(CountsNotPersistent count){
		// Never saves, because this dictionary has no database key.
		increaseCount(ref countNotPersistentList, count.ToString(), false);
	}

	private void increaseCount(ref Dictionary<string,int> list, string key, bool saveDatabaseNow){
		// A count of 4 becomes 5. The dictionary is passed by ref because setData takes it that
		// way.
		setData(ref list, key, getData(list, key) + 1, saveDatabaseNow);
	}
}
