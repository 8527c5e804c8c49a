/*
 * Holds three player settings, each an enum persisted as its int value under its own key. loadData
 * reads each int with a default member, casts it back to the enum and passes it through the
 * matching setter without saving; saveData writes the fields back as ints. Each setting has an
 * enum setter that passes the member's name and a FromUI setter that passes a caller's string
 * straight to setEnum.
 */
using System;

/// <summary>
/// Settings data.
/// </summary>
public class SettingsData : DataObjectDictionaryEnum
{
		public const string endPrefix = "_SettingsData";

		public const string KEY_INT_WORLD_DRAW_DISTANCE = "KeyWorldDrawDistance"+endPrefix;
		public const string KEY_INT_VEHICLE_CONTROL = "KeyVehicleControl"+endPrefix;
		public const string KEY_INT_HAND_MAIN = "KeyHandMain"+endPrefix;
	
		/// <summary>
		/// OPTIMUM matches the loaded default.
		/// </summary>
		public WorldDrawDistance worldDrawDistance = WorldDrawDistance.OPTIMUM;
		public VehicleControl vehicleControl;
		public HandMain handMain;
		
		public enum Settings{
			WORLD_DRAW_DISTANCE,			
			VEHICLE_CONTROL,
			HAND_MAIND,
		}
		
		public enum WorldDrawDistance{
			OLD_GENERATION,
			OPTIMUM,
			EXTREME
		}
		
		public enum VehicleControl{
			WHEEL,
			ARROW
		}
	public enum HandMain{
		RIGHT,
		LEFT
	}	
	
	protected override void loadData()
	{
		// A missing value loads as OPTIMUM, WHEEL and RIGHT.
		setWorldDrawDistance((WorldDrawDistance)DB.loadDataInt(KEY_INT_WORLD_DRAW_DISTANCE, (int)WorldDrawDistance.OPTIMUM), false);
		
		setVehicleControl((VehicleControl)DB.loadDataInt(KEY_INT_VEHICLE_CONTROL, (int)VehicleControl.WHEEL), false);
		
		setHandMain((HandMain)DB.loadDataInt(KEY_INT_HAND_MAIN, (int)HandMain.RIGHT), false);
	}
	
	/// <summary>
	/// Values are stored by position, so EXTREME is saved as 2; reordering or inserting enum
	/// members changes what an already saved int loads as.
	/// </summary>
	protected override void saveData()
	{
		DB.saveDataInt(KEY_INT_WORLD_DRAW_DISTANCE, (int)worldDrawDistance);
		
		DB.saveDataInt(KEY_INT_VEHICLE_CONTROL, (int)vehicleControl);
		
		DB.saveDataInt(KEY_INT_HAND_MAIN, (int)handMain);
	}
	
	public void setWorldDrawDistance(WorldDrawDistance wdd, bool saveDatabaseNow){
		setEnum(wdd.ToString(), ref worldDrawDistance, saveDatabaseNow);
	}
	
	/// <summary>
	/// The string goes to setEnum unchanged. The names from getWorldDrawDistanceOptions match what
	/// setWorldDrawDistance passes, since both come from the enum's member names.
	/// </summary>
	public void setWorldDrawDistanceFromUI(string wdd, bool saveDatabaseNow){
		setEnum(wdd, ref worldDrawDistance, saveDatabaseNow);
	}
	
	public void setVehicleControl(VehicleControl vc, bool saveDatabaseNow){
		setEnum(vc.ToString(), ref vehicleControl, saveDatabaseNow);
	}
	
	public void setVehicleControlFromUI(string vc, bool saveDatabaseNow){
		setEnum(vc, ref vehicleControl, saveDatabaseNow);
	}
	
	public void setHandMain(HandMain hm, bool saveDatabaseNow){
		setEnum(hm.ToString(), ref handMain, saveDatabaseNow);
	}
	
	public void setHandMainFromUI(string hm, bool saveDatabaseNow){
		setEnum(hm, ref handMain, saveDatabaseNow);
	}
	
	public string[] getWorldDrawDistanceOptions(){
		
		return Enum.GetNames(typeof(WorldDrawDistance));
	}
	
	public string[] getVehicleControlOptions(){
		
		return Enum.GetNames(typeof(VehicleControl));
	}
	
	public string[] getHandMainOptions(){
		
		return Enum.GetNames(typeof(HandMain));
	}
}
