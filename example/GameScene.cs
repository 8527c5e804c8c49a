/*
 * Sets the application's platform, save folder and time scale, then builds the whole game scene in
 * code under one root object that stays inactive until everything is wired. Build drives it. Fill
 * creates the world first: the camera, cars, park sensors, tagged trigger objects and points. It
 * then creates the management tree, whose manager components receive references to those world
 * objects, and last hands BuildUI the pieces the UI needs. Small static helpers make named child
 * objects with components, and the item helpers fill in store items, rewards, maps, levels,
 * detectors and game ends. Quit ends the engine and destroys the root.
 */
using System;
using System.Collections.Generic;
using EVP;
using UnityEngine;

/// <summary>
/// The scene, built in code as the engine would load it: every object is made under an inactive root,
/// its fields are set and its buttons wired, then the root is activated.
/// </summary>
public partial class GameScene
{
    /// <summary>
    /// Parent of every object the scene makes, since Obj always parents to a given object and Fill
    /// starts from this one; Quit destroys it.
    /// </summary>
    public GameObject root;
    /// <summary>
    /// Assigned by BuildUI and handed there to the steering wheel control as its camera.
    /// </summary>
    public Camera uiCamera;

    /// <summary>
    /// Returns the scene only after one frame has run. saveFolder becomes
    /// Application.persistentDataPath for everything that reads that path.
    /// </summary>
    public static GameScene Build(string saveFolder)
    {
        // These statics are assigned before any scene object exists, so every component reads a
        // mobile platform, the given save path and a time scale of 1 from its first call.
        Application.persistentDataPath = saveFolder;
        Application.platform = RuntimePlatform.Android;
        Application.isMobilePlatform = true;
        Time.timeScale = 1f;

        var scene = new GameScene();
        scene.root = new GameObject("Scene");
        // Under Unity's rules, components on an inactive hierarchy are not started. Fill can
        // therefore create and cross-link all of them before any runs, and activating the root
        // afterwards starts them with every field already set.
        scene.root.SetActive(false);
        scene.Fill();
        scene.root.SetActive(true);
        // Engine.Frame is called once with 0f before returning, so the caller receives a scene
        // that has already had that frame.
        Engine.Frame(0f);
        return scene;
    }

    /// <summary>Ends the game as quitting the app does, and unloads the scene.</summary>
    public void Quit()
    {
        // Engine.Quit runs while the scene's objects still exist; the root is destroyed only after
        // it.
        Engine.Quit();
        UnityEngine.Object.Destroy(root);
    }

    /// <summary>
    /// Creates an empty named object and parents it. Every object in the scene is made through
    /// here, which is why the whole tree hangs from root.
    /// </summary>
    static GameObject Obj(string name, GameObject parent)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    /// <summary>
    /// Each component made this way gets a fresh child object of its own, named after the argument.
    /// </summary>
    static T Add<T>(string name, GameObject parent) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// The text defaults to an empty string; labels that the managers fill at run time are made
    /// without a caption.
    /// </summary>
    static UILabel Label(string name, GameObject parent, string text = "")
    {
        UILabel label = Add<UILabel>(name, parent);
        label.text = text;
        return label;
    }

    /// <summary>A button with its caption, its clicks wired to the given calls.</summary>
    static UIButton Button(string name, GameObject parent, string caption, params Action[] onClick)
    {
        // The UIButton shares the label's object, so the caption is on the clicked object itself.
        // Each call becomes one EventDelegate, appended in the order given. With no calls the
        // button has an empty onClick, as for the daily gift, quit and camera buttons.
        UIButton button = Label(name, parent, caption).gameObject.AddComponent<UIButton>();
        foreach (Action call in onClick) button.onClick.Add(new EventDelegate(call));
        return button;
    }

    /// <summary>
    /// Like Button, but T is added instead of a UIButton, for controls whose own component carries
    /// what the click does. T sits on the same object as the caption label.
    /// </summary>
    static T Button<T>(string name, GameObject parent, string caption) where T : Component
    {
        return Label(name, parent, caption).gameObject.AddComponent<T>();
    }

    /// <summary>
    /// The label and the UISprite share one object, so the sprite's object also shows the caption
    /// text.
    /// </summary>
    static UISprite Sprite(string name, GameObject parent, string caption)
    {
        return Label(name, parent, caption).gameObject.AddComponent<UISprite>();
    }

    /// <summary>
    /// Unlike Add, puts T on an existing object, which lets several components share one object,
    /// such as the helpers, each car or each trigger.
    /// </summary>
    static T With<T>(GameObject go) where T : Component
    {
        return go.AddComponent<T>();
    }

    /// <summary>
    /// Places the new object on the ground plane: y is always 0, with x and z as given, in world
    /// space.
    /// </summary>
    static Transform Point(string name, GameObject parent, float x, float z)
    {
        Transform t = Obj(name, parent).transform;
        t.position = new Vector3(x, 0, z);
        return t;
    }

    /// <summary>
    /// The tag is what the detectors match on, since DetectorItem sets every detector to TAG level;
    /// the Collider is what makes the object collide.
    /// </summary>
    static GameObject Trigger(string name, GameObject parent, string tag)
    {
        GameObject go = Obj(name, parent);
        go.tag = tag;
        go.AddComponent<Collider>();
        return go;
    }

    /// <summary>
    /// Creation order matters where one object refers to another. Cars, sensors, triggers and
    /// points exist before the managers that take them, and BuildUI runs last because it needs
    /// items made here.
    /// </summary>
    void Fill()
    {
        GameObject appInfoObject = Obj("AppInfo", root);
        AppInfo appInfo = With<AppInfo>(appInfoObject);
        appInfo.store = Stores.Store.GOOGLE_PLAY;
        appInfo.state = AppStates.State.DEVELOPMENT;
        // DataCenter gets its own object under root; the settings buttons in BuildUI reach it
        // through DataCenter.Instance.
        Add<DataCenter>("DataCenter", root);

        // One object carries all nine helper components, and none of them is given a field here.
        GameObject helpers = Obj("Helpers", root);
        With<Advertisements>(helpers);
        With<Detectors>(helpers);
        With<Device>(helpers);
        With<Numbers>(helpers);
        With<ColorPicker>(helpers);
        With<RewardHelper>(helpers);
        With<SpawnPointHelper>(helpers);
        With<TodayMissionPositioner>(helpers);
        With<UICamera>(helpers);

        // World
        GameObject world = Obj("World", root);
        // The main camera sits at (0, 10, -20), above and behind the origin where the level start
        // points are placed. Its VehicleCameraController is handed to the vehicle manager below.
        Camera mainCamera = Add<Camera>("MainCamera", world);
        mainCamera.transform.position = new Vector3(0, 10, -20);
        VehicleCameraController cameraController = With<VehicleCameraController>(mainCamera.gameObject);

        GameObject vehicles = Obj("Vehicles", world);
        VehicleManager vehicleManager = With<VehicleManager>(vehicles);
        VehicleStandardInput standardInput = With<VehicleStandardInput>(vehicles);
        vehicleManager.cameraController = cameraController;
        var cars = new List<Car>();
        // One car per CarData.Cars value, in enum order. CAR_001 is named Car_001, costs 0 and
        // gets motor 0.5 and grip 0.6. Every other value is named Car_002, costs 150000 and gets
        // motor 0.8 and grip 0.4. Brake 0.6 and steer 0.7 are the same for all.
        foreach (CarData.Cars id in Enum.GetValues(typeof(CarData.Cars)))
        {
            GameObject carObject = Obj(id == CarData.Cars.CAR_001 ? "Car_001" : "Car_002", vehicles);
            With<VehicleController>(carObject);
            With<Rigidbody>(carObject);
            With<Collider>(carObject);
            With<DetectorAttachment>(carObject);
            With<VehicleAudio>(carObject);
            With<Crashable>(carObject);
            Car car = With<Car>(carObject);
            car.carID = id;
            car.carCost = id == CarData.Cars.CAR_001 ? 0 : 150000;
            car.motor = id == CarData.Cars.CAR_001 ? 0.5f : 0.8f;
            car.brake = 0.6f;
            car.steer = 0.7f;
            car.grip = id == CarData.Cars.CAR_001 ? 0.6f : 0.4f;
            cars.Add(car);
        }
        // The list order carries over to vehicles, to garageManager.carList and to cars[0] as the
        // GPS player, so index i names the same car in all three.
        vehicleManager.vehicles = cars.ConvertAll(c => c.GetComponent<VehicleController>()).ToArray();

        GameObject parkObjectGo = Obj("ParkObject", world);
        ParkObject parkObject = With<ParkObject>(parkObjectGo);
        var sensors = new List<ParkSensor>();
        // Every Sensor value except NONE gets a trigger tagged ParkSensor, the tag DetectorPark
        // matches, and the list keeps enum order. The active list starts as an empty array rather
        // than null.
        foreach (ParkSensor.Sensor s in Enum.GetValues(typeof(ParkSensor.Sensor)))
        {
            if (s == ParkSensor.Sensor.NONE) continue;
            ParkSensor sensor = With<ParkSensor>(Trigger("Sensor_" + s, parkObjectGo, "ParkSensor"));
            sensor.sensor = s;
            sensors.Add(sensor);
        }
        parkObject.parkSensorList = sensors.ToArray();
        parkObject.parkActiveSensorList = new ParkSensor[0];

        // Each tag here pairs with detectors in the play managers. CollidableObject goes with the
        // crash and near-miss detectors, Money with the money detector, Destination with both
        // destination detectors, and TodayMissionCollect with the today-mission detector.
        Trigger("Obstacle", world, "CollidableObject");
        Trigger("Money", world, "Money");
        GameObject endlessDestination = Trigger("EndlessDestination", world, "Destination");
        GameObject endlessPoints = Obj("EndlessPoints", world);
        // Three endless points with x growing by 40 and z by 100 per step: (40, 0, 100), (80, 0,
        // 200) and (120, 0, 300).
        for (int i = 1; i <= 3; i++) Point("EndlessPoint" + i, endlessPoints, 40 * i, 100 * i);
        GameObject chest = Trigger("Chest", world, "TodayMissionCollect");
        GameObject chestPoints = Obj("ChestPoints", world);
        Point("ChestPoint1", chestPoints, -30, 60);
        Point("ChestPoint2", chestPoints, 30, 90);
        // Both the arrow object and its mesh child are passed to GpsManager further down.
        GameObject gpsArrow = Obj("GpsArrow", world);
        Renderer arrowMesh = Add<Renderer>("GpsArrowMesh", gpsArrow);
        GameObject spawnParents = Obj("SpawnPointParents", world);
        GameObject endlessSpawns = Obj("EndlessSpawnPoints", spawnParents);
        // The endless spawn object serves as its own spawnPointsParent, with three SpawnPoint
        // children at x = 10, 20 and 30 on z = 0. UniversalSpawnPointManager later receives their
        // shared parent, SpawnPointParents.
        SpawnPointsParent spawnPointsParent = With<SpawnPointsParent>(endlessSpawns);
        spawnPointsParent.parent = SpawnPointsParents.Parent.DESTINAION_ENDLESS;
        spawnPointsParent.spawnPointsParent = endlessSpawns;
        for (int i = 1; i <= 3; i++) With<SpawnPoint>(Point("SpawnPoint" + i, endlessSpawns, 10 * i, 0).gameObject);

        // Empty holder that ParkLevel and the Map2 destination level fill with their physical
        // objects, kept in the world rather than under the level manager.
        GameObject levelPhysicals = Obj("LevelPhysicals", world);

        // Management and its managers
        GameObject managementObject = Obj("Management", root);
        Management management = With<Management>(managementObject);
        GameObject gameManagement = Obj("Game", managementObject);
        // Management links the game branch here; the play branch is linked after all game managers
        // exist.
        ManagementGame game = With<ManagementGame>(gameManagement);
        management.game = game;
        game.managersParent = Obj("GameManagers", gameManagement);
        GameObject managers = game.managersParent;

        game.gameStartManager = Add<GameStartManager>("GameStartManager", managers);
        // GameStateManager is a sibling in GameManagers, reached only through GameStartManager's
        // field; ManagementGame gets no field for it.
        game.gameStartManager.gameStateManager = Add<GameStateManager>("GameStateManager", managers);

        game.gamePlayModeManager = Add<GamePlayModeManager>("GamePlayModeManager", managers);
        // Both play modes share this one CommonSetUp_All, a child of the mode manager beside them.
        // The mode list puts the level mode first and test drive second.
        CommonSetUp_All commonSetUp = Add<CommonSetUp_All>("CommonSetUp", game.gamePlayModeManager.gameObject);
        GPM_Level gpmLevel = Add<GPM_Level>("GPM_Level", game.gamePlayModeManager.gameObject);
        gpmLevel.mode = GamePlayModes.Mode.DESTINATION_SINGLE_LEVEL;
        gpmLevel.commonSetUp = commonSetUp;
        GPM_TestDrive gpmTestDrive = Add<GPM_TestDrive>("GPM_TestDrive", game.gamePlayModeManager.gameObject);
        gpmTestDrive.mode = GamePlayModes.Mode.TEST_DRIVE;
        gpmTestDrive.commonSetUp = commonSetUp;
        game.gamePlayModeManager.gamePlayModeList = new GamePlayMode[] { gpmLevel, gpmTestDrive };

        game.cameraManager = Add<CameraManager>("CameraManager", managers);
        game.cameraManager.mainCamera = mainCamera;

        game.garageManager = Add<GarageManager>("GarageManager", managers);
        game.garageManager.carList = cars.ToArray();

        game.vehicleManagerAdapter = Add<VehicleManagerAdapter>("VehicleManagerAdapter", managers);
        game.vehicleManagerAdapter.vehicleManager = vehicleManager;
        game.vehicleManagerAdapter.vehicleStandartInput = standardInput;
        // The telemetry component is added to the adapter's own object rather than to a new one.
        game.vehicleManagerAdapter.selectedVehicleTelemetry = With<SeletectedVehicleTelemetry>(game.vehicleManagerAdapter.gameObject);

        game.purchaseManager = Add<PurchaseManager>("PurchaseManager", managers);

        game.storeManager = Add<StoreManager>("StoreManager", managers);
        // Classic items go under StoreClassic and in-app packs under StoreInAppPurchase. The four
        // classic items are passed on to BuildUI, which makes one buy button for each.
        game.storeManager.storeItemClassicUsedListParent = Obj("StoreClassic", game.storeManager.gameObject);
        game.storeManager.storeItemInAppPurchaseUsedListParent = Obj("StoreInAppPurchase", game.storeManager.gameObject);
        // Costs are 20000, 100000, 50000 and 250000; only CrashAllowance is MULTI_USE.
        StoreItem_Classic crashAllowance = ClassicItem<StoreItem_CrashAllowance>(game.storeManager.storeItemClassicUsedListParent, "CrashAllowance", StoreData.Classic.CRASH_ALLOWANCE, ItemUse.Use.MULTI_USE, 20000);
        StoreItem_Classic doubleCash = ClassicItem<StoreItem_DoubleCash>(game.storeManager.storeItemClassicUsedListParent, "DoubleCash", StoreData.Classic.DOUBLE_CASH, ItemUse.Use.SINGLE_USE, 100000);
        StoreItem_Classic doubleTime = ClassicItem<StoreItem_DoubleTime>(game.storeManager.storeItemClassicUsedListParent, "DoubleTime", StoreData.Classic.DOUBLE_TIME, ItemUse.Use.SINGLE_USE, 50000);
        StoreItem_Classic unlockAllCars = ClassicItem<StoreItem_UnlockAllCars>(game.storeManager.storeItemClassicUsedListParent, "UnlockAllCars", StoreData.Classic.UNLOCK_ALL_CARS, ItemUse.Use.SINGLE_USE, 250000);
        var packs = new List<StoreItem_InAppPurchase>();
        // One pack per InAppPurchase value, each MULTI_USE and each passed on to BuildUI.
        foreach (StoreData.InAppPurchase type in Enum.GetValues(typeof(StoreData.InAppPurchase)))
        {
            StoreItem_VirtualCurrency pack = Add<StoreItem_VirtualCurrency>("Pack_" + type, game.storeManager.storeItemInAppPurchaseUsedListParent);
            pack.type = type;
            pack.use = ItemUse.Use.MULTI_USE;
            // valueInt comes from the value's own name. The first three characters are dropped and
            // the underscores removed before parsing, so a name such as ABC_5_000 gives 5000. A
            // remainder that int.Parse cannot read throws a FormatException and stops the build.
            pack.valueInt = int.Parse(type.ToString().Substring(3).Replace("_", ""));
            // All three store ids get the same string: "pack." followed by the lower-case value
            // name.
            pack.idGooglePlayStore = pack.idAppleAppStore = pack.idWindowsMobileStore = "pack." + type.ToString().ToLowerInvariant();
            packs.Add(pack);
        }

        game.rewardManager = Add<RewardManager>("RewardManager", managers);
        game.rewardManager.rewardsUsedParent = Obj("Rewards", game.rewardManager.gameObject);
        // RewardItem fills the common fields. Each call then sets the one field its subclass
        // counts: the PARK detector type, the PARKED game end and the single-level play mode.
        // RewardDistance sets none.
        Reward_AppAnalytics_Detector parkReward = RewardItem<Reward_AppAnalytics_Detector>(game.rewardManager.rewardsUsedParent, "RewardParks", RewardData.Reward.M_TOTAL_PARK, ItemUse.Use.MULTI_USE, "Parking sensors", "Cover parking sensors", 10, 5000);
        parkReward.countDetector = Detectors.DetectorType.PARK;
        RewardItem<Reward_AppAnalytics_GameEnd>(game.rewardManager.rewardsUsedParent, "RewardFirstPark", RewardData.Reward.S_GAME_WIN, ItemUse.Use.SINGLE_USE, "First park", "Park a car perfectly", 1, 10000).countGameEnd = GameEnds.End.PARKED;
        RewardItem<Reward_AppAnalytics_GamePlayMode>(game.rewardManager.rewardsUsedParent, "RewardLevelsPlayed", RewardData.Reward.M_TOTAL_DESTINATION_SINGLE_REACH, ItemUse.Use.MULTI_USE, "Level player", "Play levels", 5, 2500).countGamePlayMode = GamePlayModes.Mode.DESTINATION_SINGLE_LEVEL;
        RewardItem<Reward_GameData_TotalData>(game.rewardManager.rewardsUsedParent, "RewardDistance", RewardData.Reward.S_TOTAL_DISTANCE, ItemUse.Use.SINGLE_USE, "Driver", "Drive your first km", 1, 5000);

        game.soundManager = Add<SoundManager>("SoundManager", managers);
        game.socialManager = Add<SocialManager>("SocialManager", managers);
        game.socialManager.socialItemsParent = Obj("SocialItems", game.socialManager.gameObject);
        // This rate item goes to BuildUI, where the rate pop-up's button calls its click.
        SocialItem rate = Add<SocialItem>("SocialRate", game.socialManager.socialItemsParent);
        rate.socialItemType = SocialData.SocialItems.RATE;
        rate.url = "market://details?id=com.example.carparking";
        game.moneyMakerManager = Add<MoneyMakerManager>("MoneyMakerManager", managers);
        game.developmentManager = Add<DevelopmentManager>("DevelopmentManager", managers);
        // TakeScreenShot is a child of the development manager's object.
        Add<TakeScreenShot>("TakeScreenShot", game.developmentManager.gameObject);
        game.dailyGiftManager = Add<DailyGiftManager>("DailyGiftManager", managers);
        game.performanceManager = Add<PerformanceManager>("PerformanceManager", managers);

        game.levelManager = Add<LevelManager>("LevelManager", managers);
        // The level calculator shares the level manager's object.
        game.levelManager.levelCalculator = With<LevelCalculator>(game.levelManager.gameObject);
        // Three maps numbered 1 to 3. Map1 gets three park levels needing two, three and four
        // sensors. Map2 gets one park level and a 60-second destination level built inline, and
        // the coming-soon map gets no levels.
        Map map1 = MapItem(game.levelManager.gameObject, "Map1", LevelData.Maps.MAP_001, 1, "Harbour");
        ParkLevel(map1, LevelData.Levels.LEVEL_001, 1, ParkObject.ParkSensorSensitiviy.TWO_SENSOR, levelPhysicals);
        ParkLevel(map1, LevelData.Levels.LEVEL_002, 2, ParkObject.ParkSensorSensitiviy.THREE_SENSOR, levelPhysicals);
        ParkLevel(map1, LevelData.Levels.LEVEL_003, 3, ParkObject.ParkSensorSensitiviy.FOUR_SENSOR, levelPhysicals);
        Map map2 = MapItem(game.levelManager.gameObject, "Map2", LevelData.Maps.MAP_002, 2, "Downtown");
        ParkLevel(map2, LevelData.Levels.LEVEL_001, 1, ParkObject.ParkSensorSensitiviy.THREE_SENSOR, levelPhysicals);
        // Built by hand with the names ParkLevel would give: Map2Level2 under the map and
        // Map2Level2Physical under LevelPhysicals. Its destination point is 80 units straight
        // ahead of its start at the origin.
        Level_DestinationSingle destinationLevel = Add<Level_DestinationSingle>("Map2Level2", map2.gameObject);
        destinationLevel.levelID = LevelData.Levels.LEVEL_002;
        destinationLevel.levelNumber = 2;
        destinationLevel.levelTime = 60f;
        GameObject destinationPhysicalObject = Obj("Map2Level2Physical", levelPhysicals);
        LevelPhysical_DestinationSingle destinationPhysical = With<LevelPhysical_DestinationSingle>(destinationPhysicalObject);
        destinationPhysical.startPoint = Point("Map2Level2Start", destinationPhysicalObject, 0, 0);
        destinationPhysical.destinationPoint = Point("Map2Level2DestinationPoint", destinationPhysicalObject, 0, 80).gameObject;
        // Tagged Destination, like the endless destination, so both destination detectors match
        // it.
        destinationPhysical.destinationObject = Trigger("Map2Level2Destination", destinationPhysicalObject, "Destination");
        destinationLevel.levelPhysical = destinationPhysical;
        Map comingSoon = MapItem(game.levelManager.gameObject, "MapComingSoon", LevelData.Maps.MAP_999_COMING_SOON, 3, "Coming soon");
        game.levelManager.mapList = new Map[] { map1, map2, comingSoon };

        // Play managers
        GameObject gamePlayObject = Obj("GamePlay", managementObject);
        ManagementGamePlay gamePlay = With<ManagementGamePlay>(gamePlayObject);
        management.gamePlay = gamePlay;
        gamePlay.managersParent = Obj("GamePlayManagers", gamePlayObject);
        GameObject playManagers = gamePlay.managersParent;

        gamePlay.timeManager = Add<TimeManager>("TimeManager", playManagers);
        gamePlay.gpsManager = Add<GpsManager>("GpsManager", playManagers);
        // The GPS player is the transform of cars[0], the car of the first CarData.Cars value.
        gamePlay.gpsManager.player = cars[0].transform;
        gamePlay.gpsManager.arrow = gpsArrow.transform;
        gamePlay.gpsManager.arrowMesh = arrowMesh.gameObject;

        gamePlay.detectorManager = Add<DetectorManager>("DetectorManager", playManagers);
        GameObject detectorParent = gamePlay.detectorManager.gameObject;
        // Seven detectors, listed in this order. Two pairs share a tag: the crash and near-miss
        // detectors, and the single and endless destination detectors. Only the money detector
        // uses HIDE_OBJECT, and the near-miss one is a plain Detector.
        gamePlay.detectorManager.detectorsList = new Detector[]
        {
            DetectorItem<Detector_Crash>(detectorParent, "DetectorCrash", Detectors.DetectorType.CRASH, "CollidableObject", Detectors.CollisionAction.NONE),
            DetectorItem<Detector_Park>(detectorParent, "DetectorPark", Detectors.DetectorType.PARK, "ParkSensor", Detectors.CollisionAction.NONE),
            DetectorItem<Detector_Money>(detectorParent, "DetectorMoney", Detectors.DetectorType.MONEY, "Money", Detectors.CollisionAction.HIDE_OBJECT),
            DetectorItem<Detector_DestinationReach>(detectorParent, "DetectorDestinationSingle", Detectors.DetectorType.DESTINATION_SINGLE, "Destination", Detectors.CollisionAction.NONE),
            DetectorItem<Detector_DestinationReach>(detectorParent, "DetectorDestinationEndless", Detectors.DetectorType.DESTINATION_ENDLESS, "Destination", Detectors.CollisionAction.NONE),
            DetectorItem<Detector_TodayMissionCollect>(detectorParent, "DetectorTodayMission", Detectors.DetectorType.TODAY_MISSION_COLLECT, "TodayMissionCollect", Detectors.CollisionAction.NONE),
            DetectorItem<Detector>(detectorParent, "DetectorNearMiss", Detectors.DetectorType.NEAR_MISS, "CollidableObject", Detectors.CollisionAction.NONE),
        };

        gamePlay.parkManager = Add<ParkManager>("ParkManager", playManagers);
        gamePlay.parkManager.parkObject = parkObject;
        gamePlay.driftManager = Add<DriftManager>("DriftManager", playManagers);

        gamePlay.gameEndManager = Add<GameEndManager>("GameEndManager", playManagers);
        // byUser is made before the list because BuildUI needs it for the pause menu's Quit
        // button. Three ends are LOSE (by user, crash, time up) and two are WIN (parked,
        // destination reached).
        GameEnd_ByUser byUser = GameEndItem<GameEnd_ByUser>(gamePlay.gameEndManager.gameObject, "GameEndByUser", GameEnds.End.BY_USER, GameEnds.Condition.LOSE);
        gamePlay.gameEndManager.gameEndList = new GameEnd[]
        {
            byUser,
            GameEndItem<GameEnd_Crash>(gamePlay.gameEndManager.gameObject, "GameEndCrash", GameEnds.End.CRASH, GameEnds.Condition.LOSE),
            GameEndItem<GameEnd_TimeIsUp>(gamePlay.gameEndManager.gameObject, "GameEndTimeIsUp", GameEnds.End.TIME_IS_UP, GameEnds.Condition.LOSE),
            GameEndItem<GameEnd_Parked>(gamePlay.gameEndManager.gameObject, "GameEndParked", GameEnds.End.PARKED, GameEnds.Condition.WIN),
            GameEndItem<GameEnd_DestinationSingleLevelReached>(gamePlay.gameEndManager.gameObject, "GameEndDestinationReached", GameEnds.End.DESTINATION_SINGLE_LEVEL_REACHED, GameEnds.Condition.WIN),
        };

        gamePlay.destinationEndlessManager = Add<DestinationManager>("DestinationManager", playManagers);
        // Only the endless destination object is given here; the single-level destination belongs
        // to its level physical.
        gamePlay.destinationEndlessManager.destinationObject = endlessDestination;

        gamePlay.todayMissionManager = Add<TodayMissionManager>("TodayMissionManager", playManagers);
        // The chest mission takes the ChestPoints parent with its two points, (-30, 0, 60) and
        // (30, 0, 90), and the Chest trigger tagged TodayMissionCollect.
        TodayMission_FindChest findChest = Add<TodayMission_FindChest>("FindChest", gamePlay.todayMissionManager.gameObject);
        findChest.type = TodayMissionData.TodayMissions.FIND_CHEST;
        findChest.description = "Find the chest on the map";
        findChest.destinationPointsParent = chestPoints;
        findChest.todayMissionCollectionObject = chest;
        gamePlay.todayMissionManager.todayMissionsList = new List<TodayMission> { findChest };

        gamePlay.vehicleTelemetryManager = Add<VehicleTemetryManager>("VehicleTelemetryManager", playManagers);
        gamePlay.universalSpawnPointManager = Add<UniversalSpawnPointManager>("UniversalSpawnPointManager", playManagers);
        // Given the top holder, SpawnPointParents, not the endless spawn object beneath it.
        gamePlay.universalSpawnPointManager.spawnPointParentsParent = spawnParents;
        gamePlay.vehicleInput = Add<VehicleInput>("VehicleInput", playManagers);

        GameObject purchases = Obj("InAppPurchasesManager", managementObject);
        // Each of the three objects here gets its own Eligibility component on the same object as
        // the manager or ad company.
        With<InAppPurchasesManager>(purchases).eligibility = With<Eligibility>(purchases);
        GameObject admob = Obj("AdMob", managementObject);
        ADC_Admob admobCompany = With<ADC_Admob>(admob);
        admobCompany.company = Advertisements.Company.ADMOB;
        admobCompany.eligibility = With<Eligibility>(admob);
        GameObject adcolony = Obj("AdColony", managementObject);
        ADC_AdColony adcolonyCompany = With<ADC_AdColony>(adcolony);
        adcolonyCompany.company = Advertisements.Company.ADCOLONY;
        adcolonyCompany.eligibility = With<Eligibility>(adcolony);

        // The order of this array sets the order of the store's buy buttons.
        BuildUI(game, gamePlay, byUser, new[] { crashAllowance, doubleCash, doubleTime, unlockAllCars }, packs, rate, adcolonyCompany);
    }

    /// <summary>
    /// Adds T under the classic store parent and returns it typed as StoreItem_Classic. headline is
    /// the object name, which BuildUI uses in the buy button's name and caption, such as
    /// BuyDoubleCash and "Buy DoubleCash …".
    /// </summary>
    StoreItem_Classic ClassicItem<T>(GameObject storeClassic, string name, StoreData.Classic type, ItemUse.Use use, int cost) where T : StoreItem_Classic
    {
        T item = Add<T>(name, storeClassic);
        item.type = type;
        item.use = use;
        item.itemCost = cost;
        item.headline = name;
        return item;
    }

    /// <summary>
    /// The generic return type lets callers set their subclass field straight on the result, as the
    /// inline calls in Fill do. divisable and money are stored as given, for example 10 and 5000
    /// for RewardParks.
    /// </summary>
    T RewardItem<T>(GameObject rewards, string name, RewardData.Reward type, ItemUse.Use use, string headline, string description, int divisable, int money) where T : Reward
    {
        T reward = Add<T>(name, rewards);
        reward.reward = type;
        reward.use = use;
        reward.headline = headline;
        reward.describtion = description;
        reward.divisable = divisable;
        reward.rewardMoney = money;
        return reward;
    }

    /// <summary>
    /// spriteMap is the lower-cased object name, so Map1 gives "map1" and MapComingSoon gives
    /// "mapcomingsoon".
    /// </summary>
    Map MapItem(GameObject levelManager, string name, LevelData.Maps id, int number, string mapName)
    {
        Map map = Add<Map>(name, levelManager);
        map.mapID = id;
        map.mapNumber = number;
        map.mapName = mapName;
        map.spriteMap = name.ToLowerInvariant();
        return map;
    }

    /// <summary>
    /// Names come from the map object's name and the number, so Map1 with 2 gives Map1Level2 and
    /// Map1Level2Physical. The park point and the test cube share the position (5 * number, 0, 30).
    /// </summary>
    void ParkLevel(Map map, LevelData.Levels id, int number, ParkObject.ParkSensorSensitiviy sensitivity, GameObject physicals)
    {
        Level_Park level = Add<Level_Park>(map.name + "Level" + number, map.gameObject);
        level.levelID = id;
        level.levelNumber = number;
        level.parkSensorSensitiviy = sensitivity;
        // The physical object is parented to the physicals holder, not to the map; the level
        // reaches it only through levelPhysical.
        GameObject physicalObject = Obj(level.name + "Physical", physicals);
        LevelPhysical_Park physical = With<LevelPhysical_Park>(physicalObject);
        physical.startPoint = Point(level.name + "Start", physicalObject, 0, 0);
        physical.parkObjectPoint = Point(level.name + "ParkPoint", physicalObject, 5 * number, 30);
        physical.parkObjectTestCube = Point(level.name + "TestCube", physicalObject, 5 * number, 30);
        physical.vehiclesParent = Obj(level.name + "ParkedCars", physicalObject);
        for (int i = 1; i <= 2; i++)
        {
            // The two parked cars sit 4 units either side of the park point, since 4 * (i * 2 - 3)
            // is -4 for i = 1 and 4 for i = 2. Level 2 gives x = 6 and x = 14.
            Transform parked = Point(level.name + "ParkedCar" + i, physical.vehiclesParent, 5 * number + 4 * (i * 2 - 3), 30);
            With<LevelVehicle>(parked.gameObject);
            With<Renderer>(parked.gameObject);
        }
        level.levelPhysical = physical;
    }

    /// <summary>
    /// Every detector matches ANY collision type at TAG level, so the tag argument alone selects
    /// what it reacts to; type and action come from the caller.
    /// </summary>
    T DetectorItem<T>(GameObject detectorManager, string name, Detectors.DetectorType type, string tag, Detectors.CollisionAction action) where T : Detector
    {
        T detector = Add<T>(name, detectorManager);
        detector.detectorType = type;
        detector.collisionType = Detectors.CollisionType.ANY;
        detector.collisionLevel = Detectors.CollisionLevel.TAG;
        detector.tagCollisionObject = tag;
        detector.collisionAction = action;
        return detector;
    }

    T GameEndItem<T>(GameObject gameEndManager, string name, GameEnds.End type, GameEnds.Condition condition) where T : GameEnd
    {
        T gameEnd = Add<T>(name, gameEndManager);
        gameEnd.gameEndType = type;
        gameEnd.gameEndCondition = condition;
        return gameEnd;
    }
}
