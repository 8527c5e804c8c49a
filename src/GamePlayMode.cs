/// <summary>
/// A way to play: the common set-up steps first, then the mode's own, in the order managers, manager
/// settings, detectors, game ends and UI parts. The mode's own steps here are a free drive with the
/// player's car where it stands and today's mission; a mode overrides them for its own play.
/// </summary>
public class GamePlayMode : Loggable
{
	public GamePlayModes.Mode mode;
	public GamePlayModeCommonSetUp commonSetUp;

	public void setUp()
	{
		commonSetUp.setUp();

		setUpSpeicalManagers();
		setUpSpecialManagerSettings();
		setUpSpecialDetectors();
		setUpSpecialGameEnds();
		setUpSpecialUIGamePlayParts();
	}

	protected virtual void setUpSpeicalManagers()
	{
		ManagementGamePlay gamePlay = Management.Instance.gamePlay;
		gamePlay.vehicleInput.motorType = VehicleInput.MotorType.GAS_SLIDER;

		gamePlay.useGamePlayManager(gamePlay.vehicleInput);
		gamePlay.useGamePlayManager(gamePlay.timeManager);
		gamePlay.useGamePlayManager(gamePlay.vehicleTelemetryManager);
		gamePlay.useGamePlayManager(gamePlay.todayMissionManager);
	}

	protected virtual void setUpSpecialManagerSettings()
	{
		Management.Instance.game.garageManager.setPlayerCarForGamePlay();
		Management.Instance.game.garageManager.carSelected.setAsGaragePreview(false);

		Management.Instance.gamePlay.detectorManager.setUpDetectorAttachment();

		Management.Instance.gamePlay.todayMissionManager.startTodayMission();
	}

	protected virtual void setUpSpecialDetectors()
	{
		Management.Instance.gamePlay.detectorManager.useDetector(Detectors.DetectorType.TODAY_MISSION_COLLECT);
	}

	protected virtual void setUpSpecialGameEnds()
	{
		Management.Instance.gamePlay.gameEndManager.useGameEnd(GameEnds.End.BY_USER);
	}

	protected virtual void setUpSpecialUIGamePlayParts()
	{
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart(UI_GamePlays.Part.VEHICLE_CONTROLS_PARK);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart(UI_GamePlays.Part.TELEMETRY);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart(UI_GamePlays.Part.MENU_BUTTONS);
		UI_MainManager.Instance.uiGamePlayManager.useUIGamePlayPart(UI_GamePlays.Part.TODAY_MISSION);
	}

	/// <summary>
	/// The camera follows the car; touch controls drive it on a mobile device, the standard input
	/// elsewhere.
	/// </summary>
	public virtual void setUpAfterTimeScaleToOne()
	{
		EVP.VehicleManager vehicleManager = Management.Instance.game.vehicleManagerAdapter.vehicleManager;
		vehicleManager.cameraController.mode = EVP.VehicleCameraController.Mode.SmoothFollow;
		Management.Instance.game.cameraManager.setVehicleCameraActive(true);

		bool mobile = Device.isDeviceMobile();
		Management.Instance.gamePlay.vehicleInput.enabled = mobile;
		vehicleManager.GetComponent<EVP.VehicleStandardInput>().enabled = !mobile;
	}
}
