/// <summary>
/// Holds the player's chosen car and crash allowance as two ints in DB. loadData reads the car with
/// CAR_001 as the default and passes it through setPlayerCar without saving, then reads the
/// allowance with a default of 1; saveData writes both back as ints.
/// </summary>
public class PlayerData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_PlayerData";
	public const string KEY_INT_PLAYER_CAR = "KeyPlayerCar"+endPrefix;
	public const string KEY_INT_PLAYER_CRASH_ALLOWANCE = "KeyPlayerCrashAllowance"+endPrefix;
	
	public CarData.Cars playerCar;
	public int playerCrashAllowance;

	protected override void loadData()
	{
		setPlayerCar((CarData.Cars)DB.loadDataInt(KEY_INT_PLAYER_CAR, (int)CarData.Cars.CAR_001), false);
		
		playerCrashAllowance = DB.loadDataInt(KEY_INT_PLAYER_CRASH_ALLOWANCE, 1);
	}
	
	protected override void saveData()
	{
		DB.saveDataInt(KEY_INT_PLAYER_CAR,(int)playerCar);
		
		DB.saveDataInt(KEY_INT_PLAYER_CRASH_ALLOWANCE, playerCrashAllowance);
	}
	
	public void setPlayerCar( CarData.Cars car, bool saveDatabaseNow){
		setEnum(car.ToString(), ref playerCar, saveDatabaseNow);
	}

}
