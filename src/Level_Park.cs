using UnityEngine.UI;
using UnityEngine;

public class Level_Park : Level
{
	public ParkObject.ParkSensorSensitiviy parkSensorSensitiviy;

	public override void setUpInitialsContinue()
	{
		
	}

	/// <summary>
	/// Overrides levelTime by sensor count: two 45 s, three 90 s, four 135 s. Other values keep
	/// the level's own time.
	/// </summary>
	public override void setActiveLevelContinue(bool active)
	{
		//The time should be determine by the sensitivticy
		if (parkSensorSensitiviy == ParkObject.ParkSensorSensitiviy.TWO_SENSOR) {
			this.levelTime = 45f;
		}

		else if (parkSensorSensitiviy == ParkObject.ParkSensorSensitiviy.THREE_SENSOR) {
			this.levelTime = 90f;
		}

		else if (parkSensorSensitiviy == ParkObject.ParkSensorSensitiviy.FOUR_SENSOR) {
			this.levelTime = 135f;
		}
	}

	public override void resetContinue()
	{
		base.resetContinue ();	
	}
}
