/*
 * Telemetry HUD. Each updateUI call rewrites speed in whole kph, distance in one-decimal km, the
 * game time string and total money.
 */
using UnityEngine;

public class UI_GamePlay_Telemetry : UI_GamePlayPart {
	public UILabel lblSpeed;
	public UILabel lblDistance;
	public UILabel lblGear;
	public UILabel lblTime;

	public UILabel lblTotalMoney;

	
	public override void setUp ()
	{
		// Only the part type is set here; the base setUp is not called.
		uiGamePlayPartType = UI_GamePlays.Part.TELEMETRY;
	}
	
	
	public override void updateUI ()
	{
		lblSpeed.text = Management.Instance.gamePlay.vehicleTelemetryManager.speed.ToString("0")+" kph";
		lblDistance.text = Management.Instance.gamePlay.vehicleTelemetryManager.distance.ToString("0.0")+" km";
		lblTime.text = Management.Instance.gamePlay.timeManager.getGameTimeAsString();
		lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
	}
}
