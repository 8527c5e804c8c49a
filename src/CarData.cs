/*
 * Keeps which cars are unlocked, keyed by each Cars name. The saved list is loaded with false as
 * the default; setCarUnlocked writes a value and saves it only when asked.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// The cars of the scene and whether each is unlocked; the first car always is.
/// </summary>
public class CarData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_CarData";
	public const string KEY_LIST_CARS_UNLOCKED = "KeyCarsUnlocked"+endPrefix;

	public Dictionary<string,bool> carUnlockedList;

	public enum Cars{
		CAR_001,
		CAR_002,
	}

	protected override void loadData()
	{
		loadDictionaryEnum(KEY_LIST_CARS_UNLOCKED, out carUnlockedList, false, Enum.GetNames(typeof(Cars)));

		// This runs after every load without saving, so CAR_001 counts as unlocked even when the
		// stored value says otherwise.
		setCarUnlocked(Cars.CAR_001, true, false);
	}

	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_CARS_UNLOCKED, carUnlockedList);
	}

	public bool getCarUnlocked(Cars car){
		return getData(carUnlockedList, car.ToString());
	}

	public void setCarUnlocked(Cars car, bool unlocked, bool saveDatabaseNow){
		setData(ref carUnlockedList, car.ToString(), unlocked, saveDatabaseNow);
	}
}
