/*
 * Configures a park level for gameplay: it registers the gameplay managers, detectors, UI parts
 * and game ends this mode uses, then places the player car, the park target and the countdown from
 * the current level. setUpSpecialManagerSettings reads levelManager.currentLevel, so it depends on
 * levelManager.play in setUpSpeicalManagers having run first. GameStartManager calls
 * setUpAfterTimeScaleToOne only after the RUN state has set the time scale to 1, and that step
 * picks touch or keyboard driving by device.
 */
using UnityEngine;

public class GPM_Level : GamePlayMode
{

	protected override void setUpSpeicalManagers()
	{
		// The motor type is set before vehicleInput is registered below, so the on-screen gas
		// slider is in place when that manager is put to use.
		Management.Instance.gamePlay.vehicleInput.motorType = VehicleInput.MotorType.GAS_SLIDER;

		Management.Instance.gamePlay.useGamePlayManager (Management.Instance.gamePlay.gameEndManager);
		Management.Instance.gamePlay.useGamePlayManager (Management.Instance.gamePlay.vehicleInput);
		Management.Instance.gamePlay.useGamePlayManager (Management.Instance.gamePlay.detectorManager);
		Management.Instance.gamePlay.useGamePlayManager (Management.Instance.gamePlay.parkManager);
		Management.Instance.gamePlay.useGamePlayManager (Management.Instance.gamePlay.timeManager);
		Management.Instance.gamePlay.useGamePlayManager (Management.Instance.gamePlay.vehicleTelemetryManager);

		//Determining the level infos

		Management.Instance.game.levelManager.play ();

	}

	protected override void setUpSpecialManagerSettings()
	{
		// The player car is chosen first because the positioning, detector attachment and
		// garage-preview steps below act on the selected vehicle.
		Management.Instance.game.garageManager.setPlayerCarForGamePlay ();

		// Both casts throw InvalidCastException unless the current level is a Level_Park whose
		// levelPhysical is a LevelPhysical_Park.
		Level_Park parkLevel = (Level_Park)Management.Instance.game.levelManager.currentLevel;
		LevelPhysical_Park parkLevelPhysical = (LevelPhysical_Park)Management.Instance.game.levelManager.currentLevel.levelPhysical;

		//Position
		Management.Instance.game.vehicleManagerAdapter.positionVehicle(parkLevelPhysical.startPoint, parkLevelPhysical.startPoint);

		//Park
		Management.Instance.gamePlay.parkManager.parkObject.setParkObject (parkLevelPhysical.parkObjectPoint, parkLevel.parkSensorSensitiviy, true); 

		//Detector Attachment
		Management.Instance.gamePlay.detectorManager.setUpDetectorAttachment ();

		//Open body locks and wheels
		Management.Instance.game.garageManager.carSelected.setAsGaragePreview(false);

		//Set Time
		Management.Instance.gamePlay.timeManager.startCountDown(Management.Instance.game.levelManager.currentLevel.levelTime);

	}

	public override void setUpAfterTimeScaleToOne()
	{
		Management.Instance.game.vehicleManagerAdapter.vehicleManager.cameraController.mode = EVP.VehicleCameraController.Mode.SmoothFollow;

		Management.Instance.game.cameraManager.setVehicleCameraActive (true);
		// The far clip plane is cut to 100 units, so geometry farther than that from the camera is
		// not drawn.
		Management.Instance.game.cameraManager.mainCamera.farClipPlane = 100f;

		//INPUT
		if (Device.isDeviceMobile ()) {
			// On mobile the game's own vehicleInput drives the car and the vehicle's standard
			// input is switched off; desktop does the reverse, so only one input source is active.
			Debug.Log ("GPL_LEVEL: Device is mobile, control is MOBILE");
			Management.Instance.gamePlay.vehicleInput.enabled = true;
			Management.Instance.game.vehicleManagerAdapter.vehicleManager.GetComponent<EVP.VehicleStandardInput> ().enabled = false;
		} else
		{
			Debug.Log ("GPL_LEVEL: Device is desktop, control is DESKTOP");
			Management.Instance.gamePlay.vehicleInput.enabled = false;
			Management.Instance.game.vehicleManagerAdapter.vehicleManager.GetComponent<EVP.VehicleStandardInput> ().enabled = true;
		}
	}

	protected override void setUpSpecialDetectors()
	{
		Management.Instance.gamePlay.detectorManager.useDetector (Detectors.DetectorType.CRASH);
		Management.Instance.gamePlay.detectorManager.useDetector (Detectors.DetectorType.PARK);
		Management.Instance.gamePlay.detectorManager.useDetector (Detectors.DetectorType.MONEY);
	}

	protected override void setUpSpecialUIGamePlayParts()
	{
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart (UI_GamePlays.Part.VEHICLE_CONTROLS_PARK);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart (UI_GamePlays.Part.PARK_INDICATOR);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart (UI_GamePlays.Part.TELEMETRY);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart (UI_GamePlays.Part.MENU_BUTTONS);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart (UI_GamePlays.Part.CRASH);
	}

	protected override void setUpSpecialGameEnds()
	{
		Management.Instance.gamePlay.gameEndManager.useGameEnd (GameEnds.End.BY_USER);
		Management.Instance.gamePlay.gameEndManager.useGameEnd (GameEnds.End.CRASH);
		Management.Instance.gamePlay.gameEndManager.useGameEnd (GameEnds.End.TIME_IS_UP);
		Management.Instance.gamePlay.gameEndManager.useGameEnd (GameEnds.End.PARKED);
	}
}
