/*
 * Holds a player's game statistics: per-run current counters plus total and best values. The
 * DataObject override hooks clear the current fields, and read or write the total and best fields
 * through DB under string keys. Only the total and best fields pass through DB; the current fields
 * and moneyEarnedNearMiss stay in memory.
 */
using UnityEngine;

public class GameDataObject: DataObject {
	
	/// <summary>
	/// Appended to every key below, so "KeyTotalScore" becomes "KeyTotalScore_GameData".
	/// </summary>
	public const string endPrefix="_GameData";
	
	public const string KEY_INT_TOTAL_SCORE= "KeyTotalScore"+endPrefix;
	public const string KEY_INT_TOTAL_MONEY= "KeyTotalMoney"+endPrefix;
	public const string KEY_FLOAT_TOTAL_DISTANCE = "KeyTotalDistance"+endPrefix;
	public const string KEY_INT_BEST_SPEED= "KeyBestSpeed"+endPrefix;
	public const string KEY_FLOAT_BEST_DISTANCE= "KeyBestDistance"+endPrefix;
	public const string KEY_INT_BEST_OBJECT_COLLECTED= "KeyBestObjectCollected"+endPrefix;
	public const string KEY_FLOAT_BEST_DRIFT_TIME= "KeyBestDriftTime"+endPrefix;
	public const string KEY_FLOAT_BEST_AIR_TIME= "KetBestAirTime"+endPrefix;
	public const string KEY_INT_BEST_SCORE= "KeyBestScore"+endPrefix;
	
	/// <summary>
	/// Per-run values, all zeroed by resetForNewGameData.
	/// </summary>
	public int currentMoney;
	public int currentScore;
	public int currentCrash;
	public int currentObjectCollected;
	public int currentDestinationReach;
	public float curretnBestDriftTime;
	public float currentDistance;
	public float currentTimeLeftPercentage;
	
	/// <summary>
	/// The fields from here through bestAirTime are read in loadData and written in saveData.
	/// </summary>
	public int totalMoney;
	public int totalScore;
	public float totalDistance;
	public int bestSpeed;
	public int bestScore;
	public int bestObjectCollected;
	public float bestDistance;
	public float bestDriftTime;
	public float bestAirTime;
	public int moneyEarnedNearMiss;
	
	public GameDataObject ()
	{
	}
	
	/// <summary>
	/// Zeroes every current field and leaves the totals and bests unchanged.
	/// </summary>
	protected override void resetForNewGameData ()
	{
		currentScore = 0;
		currentMoney = 0;
		currentCrash = 0;
		curretnBestDriftTime = 0;
		currentDistance = 0;
		currentObjectCollected=0;
		currentDestinationReach =0;
		currentTimeLeftPercentage =0;
	}

	protected override void loadData ()
	{
		// Each read uses the Int or Float call that matches its field's type, with 0 as the second
		// argument.
		totalScore =   DB.loadDataInt(KEY_INT_TOTAL_SCORE,0);
		totalMoney =   DB.loadDataInt(KEY_INT_TOTAL_MONEY,0);
		totalDistance = DB.loadDataFloat(KEY_FLOAT_TOTAL_DISTANCE,0);
		
		bestSpeed = DB.loadDataInt(KEY_INT_BEST_SPEED,0);
		bestDistance = DB.loadDataFloat(KEY_FLOAT_BEST_DISTANCE,0);
		bestScore = DB.loadDataInt(KEY_INT_BEST_SCORE,0);
		bestDriftTime = DB.loadDataFloat(KEY_FLOAT_BEST_DRIFT_TIME,0);
		bestAirTime  = DB.loadDataFloat(KEY_FLOAT_BEST_AIR_TIME,0);
		bestObjectCollected = DB.loadDataInt(KEY_INT_BEST_OBJECT_COLLECTED,0);
	}

	protected override void saveData ()
	{
		// Uses the same keys and types as loadData, so each saved value reads back into the same
		// field.
		DB.saveDataInt(KEY_INT_TOTAL_SCORE,totalScore);
		DB.saveDataInt(KEY_INT_TOTAL_MONEY,totalMoney);
		DB.saveDataFloat(KEY_FLOAT_TOTAL_DISTANCE,totalDistance);
		
		DB.saveDataInt(KEY_INT_BEST_SPEED,bestSpeed);
		DB.saveDataFloat(KEY_FLOAT_BEST_DISTANCE,bestDistance);
		DB.saveDataInt(KEY_INT_BEST_SCORE,bestScore);
		DB.saveDataFloat(KEY_FLOAT_BEST_DRIFT_TIME,bestDriftTime);
		DB.saveDataFloat(KEY_FLOAT_BEST_AIR_TIME,bestAirTime);
		DB.saveDataInt(KEY_INT_BEST_OBJECT_COLLECTED,bestObjectCollected);
	}
}
