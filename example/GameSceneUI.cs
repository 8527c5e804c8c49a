/*
 * Builds the user interface under a UI object whose UI_MainManager receives everything made here:
 * a notification, a rate pop-up, a menu screen with eleven menus and a play screen with eleven
 * play parts. Fill calls BuildUI last, passing the managers, items and ad object it needs. BuildUI
 * builds the play screen through BuildPlayScreen, which also hands the driving controls to
 * VehicleInput. Clicks are wired either as EventDelegate calls on a UIButton or through a button
 * component that carries its target, such as BtnMenu with its menu. The static helpers at the end
 * each create one menu, end screen, reward row or play part.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scene's UI: the two screens with their menus and play parts, the pop-up and the notification.
/// </summary>
public partial class GameScene
{
    void BuildUI(ManagementGame game, ManagementGamePlay gamePlay, GameEnd_ByUser byUser, StoreItem_Classic[] classicItems,
        List<StoreItem_InAppPurchase> packs, SocialItem rate, ADC_AdColony adColony)
    {
        GameObject ui = Obj("UI", root);
        UI_MainManager main = With<UI_MainManager>(ui);
        // The UI camera is a child of the UI object and is kept in the field, so BuildPlayScreen
        // can give it to the steering wheel.
        uiCamera = Add<Camera>("UICamera", ui);
        GameStartManager start = game.gameStartManager;

        main.uiNotificationManager = Add<UI_NotificationManager>("NotificationManager", ui);
        // The headline and description labels are children of the Notification object, not of the
        // manager itself.
        main.uiNotificationManager.notification = Obj("Notification", main.uiNotificationManager.gameObject);
        main.uiNotificationManager.lblHeadline = Label("NotificationHeadline", main.uiNotificationManager.notification);
        main.uiNotificationManager.lblDescription = Label("NotificationDescription", main.uiNotificationManager.notification);

        main.uiPopUpManager = Add<UI_PopUpManager>("PopUpManager", ui);
        UI_PopUp ratePopUp = Add<UI_PopUp>("RatePopUp", main.uiPopUpManager.gameObject);
        ratePopUp.uiPopUpType = UI_PopUps.PopUp.RATE;
        ratePopUp.mainContainer = Obj("RateContainer", ratePopUp.gameObject);
        Label("RateText", ratePopUp.mainContainer, "Enjoying the game? Rate it!");
        // The Rate button runs two calls in order: the rate item's click, then closing the current
        // pop-up. The Later button uses a BtnPopUp set to CLOSE instead.
        Button("BtnRate", ratePopUp.mainContainer, "Rate", rate.click, main.uiPopUpManager.closeCurrentPopUp);
        Button<BtnPopUp>("BtnRateLater", ratePopUp.mainContainer, "Later").action = BtnPopUp.Action.CLOSE;
        // The rate pop-up is the only entry in the pop-up list.
        main.uiPopUpManager.uiPopUpList = new[] { ratePopUp };

        // This manager's play-part list is filled in BuildPlayScreen.
        main.uiGamePlayManager = Add<UI_GamePlayManager>("GamePlayManager", ui);

        // The menus
        UI_Screen menuScreen = Add<UI_Screen>("MenuScreen", ui);
        menuScreen.uiScreenType = UI_Screens.Screen.MENU;
        menuScreen.mainContainer = Obj("MenuContainer", menuScreen.gameObject);
        GameObject menus = menuScreen.mainContainer;

        // The home labels start empty, and the daily gift button gets no click call here.
        UI_Menu_Home home = Menu<UI_Menu_Home>("HomeMenu", menus, UI_Menus.Menu.HOME);
        GameObject c = home.mainContainer;
        home.lblTotalMoney = Label("HomeMoney", c);
        home.lblTotalScore = Label("HomeScore", c);
        home.lblTotalDistance = Label("HomeDistance", c);
        home.lblBestSpeed = Label("HomeBestSpeed", c);
        home.lblBestDrift = Label("HomeBestDrift", c);
        home.lblBestAirTime = Label("HomeBestAirTime", c);
        home.lblRewardScore = Label("HomeRewardScore", c);
        home.lblRewardMoney = Label("HomeRewardMoney", c);
        home.rewardTotalScoreBar = Add<UIProgressBar>("HomeRewardBar", c);
        home.btnDailyGift = Button("BtnDailyGift", c, "Daily gift");
        // Each MenuButton carries the menu it leads to in its BtnMenu, with no UIButton delegate.
        MenuButton("BtnPlay", c, "Play", UI_Menus.Menu.LEVELS_MAP);
        MenuButton("BtnPlayModes", c, "Modes", UI_Menus.Menu.PLAY_MODE);
        MenuButton("BtnRewards", c, "Rewards", UI_Menus.Menu.REWARDS);
        MenuButton("BtnHelp", c, "Help", UI_Menus.Menu.HELP);
        MenuButton("BtnStore", c, "Store", UI_Menus.Menu.STORE);
        MenuButton("BtnOpenGarage", c, "Garage", UI_Menus.Menu.GARAGE);
        MenuButton("BtnSettings", c, "Settings", UI_Menus.Menu.SETTINGS);
        GameObject dev = Obj("DevPanel", c);
        // One development button per TestType value, captioned with the value's name.
        foreach (BtnDevelopment.TestType type in System.Enum.GetValues(typeof(BtnDevelopment.TestType)))
            Button<BtnDevelopment>("Dev_" + type, dev, type.ToString()).testType = type;

        UI_Menu_PlayMode playMode = Menu<UI_Menu_PlayMode>("PlayModeMenu", menus, UI_Menus.Menu.PLAY_MODE);
        // The lambda captures start, so the click calls startGame with TEST_DRIVE on this scene's
        // GameStartManager.
        Button("BtnTestDrive", playMode.mainContainer, "Test drive", () => start.startGame(GamePlayModes.Mode.TEST_DRIVE));
        MenuButton("PlayModeHome", playMode.mainContainer, "Home", UI_Menus.Menu.HOME);

        UI_Menu_Levels_Map maps = Menu<UI_Menu_Levels_Map>("MapsMenu", menus, UI_Menus.Menu.LEVELS_MAP);
        c = maps.mainContainer;
        maps.lblTotalMoney = Label("MapsMoney", c);
        maps.lblUnlockMapCost = Label("MapUnlockCost", c);
        UI_Level_Map mapView = maps.uiLevelMap = Add<UI_Level_Map>("MapView", c);
        GameObject m = mapView.gameObject;
        mapView.lblMapName = Label("MapName", m);
        mapView.spriteMapImage = Add<UISprite>("MapImage", m);
        mapView.spriteLock = Sprite("MapLock", m, "Locked");
        mapView.infoBox = Obj("MapInfo", m);
        mapView.lblLevelsCompleted = Label("MapLevels", mapView.infoBox);
        mapView.lblStarsEarned = Label("MapStars", mapView.infoBox);
        mapView.progressBar = Add<UIProgressBar>("MapProgress", mapView.infoBox);
        // btnMap keeps its BtnMap, and Wire adds a UIButton beside it that switches to the level
        // menu. The next and previous map buttons are wired the same way to the maps menu's own
        // methods.
        mapView.btnMap = Button<BtnMap>("BtnOpenMap", m, "Open");
        Wire(mapView.btnMap, () => main.setMenu(UI_Menus.Menu.LEVEL));
        mapView.unlockThisMap = Label("UnlockMap", m, "Unlock this map").gameObject;
        mapView.comingSoon = Label("ComingSoon", m, "Coming soon").gameObject;
        maps.btnShowNext = Button<BtnMap>("BtnNextMap", c, "Next map");
        Wire(maps.btnShowNext, maps.showNextMap);
        maps.btnShowPrevious = Button<BtnMap>("BtnPreviousMap", c, "Previous map");
        Wire(maps.btnShowPrevious, maps.showPreviousMap);
        MenuButton("MapsHome", c, "Home", UI_Menus.Menu.HOME);

        UI_Menu_Level levels = Menu<UI_Menu_Level>("LevelMenu", menus, UI_Menus.Menu.LEVEL);
        c = levels.mainContainer;
        levels.lblTotalMoney = Label("LevelsMoney", c);
        levels.lblUnlockNextLevelCost = Label("UnlockLevelCost", c);
        levels.unlockNextLevel = Label("UnlockNextLevel", c, "Unlock next level").gameObject;
        levels.levelsGridParent = Add<UIGrid>("LevelGrid", c);
        // A single level template with locked and unlocked subtrees. The unlocked side holds the
        // number, star base, three stars and tick, and the play button sits on the template
        // object.
        UI_Level_Template template = levels.levelTemplate = Add<UI_Level_Template>("LevelTemplate", c);
        GameObject t = template.gameObject;
        template.locked = Obj("LevelLocked", t);
        template.spriteLocked = Sprite("LockIcon", template.locked, "Locked");
        template.unLocked = Obj("LevelUnlocked", t);
        template.lblLevelNumber = Label("LevelNumber", template.unLocked);
        template.spriteStarsBase = Add<UISprite>("StarsBase", template.unLocked);
        template.spriteStar01 = Sprite("Star1", template.unLocked, "*");
        template.spriteStar02 = Sprite("Star2", template.unLocked, "*");
        template.spriteStar03 = Sprite("Star3", template.unLocked, "*");
        template.spriteTick = Sprite("Tick", template.unLocked, "Completed");
        template.btnLevel = Button<BtnLevel>("BtnPlayLevel", t, "Play");
        MenuButton("LevelsBack", c, "Maps", UI_Menus.Menu.LEVELS_MAP);

        UI_Menu_GameEnd gameEnd = Menu<UI_Menu_GameEnd>("GameEndMenu", menus, UI_Menus.Menu.GAME_END);
        c = gameEnd.mainContainer;
        // Five end screens, each keyed by a play mode and a WIN or LOSE condition; the endless
        // screen uses Mode.NONE. They go into uiGameEnds in the order made.
        UI_GameEnd_LevelWin win = EndScreen<UI_GameEnd_LevelWin>("LevelWin", c, GamePlayModes.Mode.DESTINATION_SINGLE_LEVEL, GameEnds.Condition.WIN);
        GameObject w = win.gameObject;
        Label("WinTitle", w, "Parked!");
        win.lblCash = Label("WinCash", w);
        win.lblScore = Label("WinScore", w);
        win.lblTimeLeftPercentage = Label("WinTimeLeft", w);
        win.lblMapBonus = Label("WinMapBonus", w);
        win.lblLevelBonus = Label("WinLevelBonus", w);
        win.lblTimeBonus = Label("WinTimeBonus", w);
        win.lblStarBonus = Label("WinStarBonus", w);
        win.lblMapCompleted = Label("WinMapCompleted", w, "Map completed!");
        win.spriteStar01 = Sprite("WinStar1", w, "*");
        win.spriteStar02 = Sprite("WinStar2", w, "*");
        win.spriteStar03 = Sprite("WinStar3", w, "*");
        // The next-level button is a BtnLevel set to PLAY_NEXT, and the win screen stores its
        // object rather than the component.
        BtnLevel next = Button<BtnLevel>("BtnNextLevel", w, "Next level");
        next.levelPlay = LevelManager.LevelPlay.PLAY_NEXT;
        win.btnNextLevel = next.gameObject;
        MenuButton("WinHome", w, "Home", UI_Menus.Menu.HOME);
        UI_GameEnd_LevelLose lose = EndScreen<UI_GameEnd_LevelLose>("LevelLose", c, GamePlayModes.Mode.DESTINATION_SINGLE_LEVEL, GameEnds.Condition.LOSE);
        Label("LoseTitle", lose.gameObject, "Level failed");
        // Restart calls the same restartGame that the pause menu's Restart calls.
        Button("LoseRestart", lose.gameObject, "Restart", start.restartGame);
        MenuButton("LoseHome", lose.gameObject, "Home", UI_Menus.Menu.HOME);
        UI_GameEnd_Lose driveEnd = EndScreen<UI_GameEnd_Lose>("DriveEnd", c, GamePlayModes.Mode.TEST_DRIVE, GameEnds.Condition.LOSE);
        driveEnd.lblGameEnd = Label("DriveEndText", driveEnd.gameObject, "Test drive over");
        MenuButton("DriveEndHome", driveEnd.gameObject, "Home", UI_Menus.Menu.HOME);
        UI_GameEnd_Win driveWin = EndScreen<UI_GameEnd_Win>("DriveWin", c, GamePlayModes.Mode.TEST_DRIVE, GameEnds.Condition.WIN);
        UI_GameEnd_DestinationEndless endless = EndScreen<UI_GameEnd_DestinationEndless>("EndlessEnd", c, GamePlayModes.Mode.NONE, GameEnds.Condition.WIN);
        endless.lblObjectCollected = Label("EndlessCollected", endless.gameObject);
        endless.lblMoneyMade = Label("EndlessMoney", endless.gameObject);
        gameEnd.uiGameEnds = new UI_GameEnd[] { win, lose, driveEnd, driveWin, endless };

        UI_Menu_Pause pause = Menu<UI_Menu_Pause>("PauseMenu", menus, UI_Menus.Menu.PAUSE);
        // Resume calls pauseGame with false.
        Button("BtnResume", pause.mainContainer, "Resume", () => start.pauseGame(false));
        Button("BtnRestart", pause.mainContainer, "Restart", start.restartGame);
        // Quit gets no click call of its own. Its only link is byUser's list, which holds just
        // this button.
        byUser.buttonsThatEndingGameList = new[] { Button("BtnQuit", pause.mainContainer, "Quit") };

        UI_Menu_Rewards rewards = Menu<UI_Menu_Rewards>("RewardsMenu", menus, UI_Menus.Menu.REWARDS);
        c = rewards.mainContainer;
        rewards.lblTotalMoney = Label("RewardsMoney", c);
        // Two grid parents and two row templates, one each for multi-use and single-use rewards,
        // with each row built by RewardRow.
        rewards.rewardsParentGridMultiEarn = Obj("MultiRewards", c);
        rewards.rewardsParentGridSingleEarn = Obj("SingleRewards", c);
        rewards.rewardTemplateMulti = RewardRow("RewardTemplateMulti", c);
        rewards.rewardTemplateSingle = RewardRow("RewardTemplateSingle", c);
        MenuButton("RewardsHome", c, "Home", UI_Menus.Menu.HOME);

        UI_Menu_Help help = Menu<UI_Menu_Help>("HelpMenu", menus, UI_Menus.Menu.HELP);
        // The help template keeps its two labels as children; the menu stores the template's
        // object, and the two tab grids are stored as objects too.
        UI_HelpItem_Template helpItem = Add<UI_HelpItem_Template>("HelpTemplate", help.mainContainer);
        helpItem.lblHeadline = Label("HelpHeadline", helpItem.gameObject);
        helpItem.lblDescription = Label("HelpDescription", helpItem.gameObject);
        help.helpItemTemplate = helpItem.gameObject;
        help.tabParentGrid_General = Add<UIGrid>("HelpGeneral", help.mainContainer).gameObject;
        help.tabParentGrid_Credits = Add<UIGrid>("HelpCredits", help.mainContainer).gameObject;
        MenuButton("HelpHome", help.mainContainer, "Home", UI_Menus.Menu.HOME);

        UI_Menu store = Menu<UI_Menu>("StoreMenu", menus, UI_Menus.Menu.STORE);
        UIScrollView scroll = Add<UIScrollView>("StoreScroll", store.mainContainer);
        // The UIGrid_Fix on the scroll object is pointed at the scroll view through its scroolView
        // field.
        With<UIGrid_Fix>(scroll.gameObject).scroolView = scroll;
        // One button per classic item, in the order Fill passed them. The caption joins the
        // headline and the cost formatted by StringFormatter.getMoneyAsDollars, and a click calls
        // the item's startBuySequence.
        foreach (StoreItem_Classic item in classicItems)
            Button("Buy" + item.headline, scroll.gameObject, "Buy " + item.headline + " " + StringFormatter.getMoneyAsDollars(item.itemCost), item.startBuySequence);
        var google = new List<GameObject>();
        // Pack buttons show valueInt as money and are collected as objects into the app-store
        // manager's first list; the other two lists get one label each.
        foreach (StoreItem_InAppPurchase pack in packs)
            google.Add(Button("Buy" + pack.type, scroll.gameObject, "Get " + StringFormatter.getMoneyAsDollars(pack.valueInt), pack.startBuySequence).gameObject);
        main.uiAppStoreManager = Add<UI_AppStoreManager>("AppStoreManager", ui);
        main.uiAppStoreManager.googleUIItemsList = google.ToArray();
        main.uiAppStoreManager.appleUIItemsList = new[] { Label("AppStorePacks", scroll.gameObject, "App Store packs").gameObject };
        main.uiAppStoreManager.amazonUIItemsList = new[] { Label("AmazonPacks", scroll.gameObject, "Amazon packs").gameObject };
        // Calls showAd on the ad object passed in from Fill, with VIDEO and true.
        Button("BtnWatchVideo", store.mainContainer, "Watch a video for $10,000", () => adColony.showAd(Advertisements.Type.VIDEO, true));
        MenuButton("StoreHome", store.mainContainer, "Home", UI_Menus.Menu.HOME);

        UI_Menu garage = Menu<UI_Menu>("GarageMenu", menus, UI_Menus.Menu.GARAGE);
        UI_CarData carData = Add<UI_CarData>("CarPanel", garage.mainContainer);
        GameObject p = carData.gameObject;
        carData.lblCarCost = Label("CarCost", p);
        carData.progressBarCarMotor = Add<UIProgressBar>("CarMotor", p);
        carData.progressBarCarBrake = Add<UIProgressBar>("CarBrake", p);
        carData.progressBarCarSteer = Add<UIProgressBar>("CarSteer", p);
        carData.progressBarCarGrip = Add<UIProgressBar>("CarGrip", p);
        carData.spriteLocked = Sprite("CarLocked", p, "Locked");
        carData.lblUsingCar = Label("CarInUse", p, "In use");
        carData.btnGarage = Button<BtnGarage>("BtnCarAction", p, "");
        // Button<BtnGarage> puts its label on the same object, so lblBtnBuyCar and btnGarage point
        // at one object.
        carData.lblBtnBuyCar = carData.btnGarage.GetComponent<UILabel>();
        // Next and previous car call the garage manager directly.
        Button("BtnNextCar", garage.mainContainer, "Next car", game.garageManager.showNextCar);
        Button("BtnPreviousCar", garage.mainContainer, "Previous car", game.garageManager.showPreviousCar);
        MenuButton("GarageHome", garage.mainContainer, "Home", UI_Menus.Menu.HOME);

        UI_Menu settings = Menu<UI_Menu>("SettingsMenu", menus, UI_Menus.Menu.SETTINGS);
        // Each loop uses a fresh SettingsData only to read the option strings. Since C# 5 the
        // foreach variable is new on each pass, so each lambda keeps its own option and passes it,
        // with true, to DataCenter.Instance.settingData.
        foreach (string option in new SettingsData().getVehicleControlOptions())
            Button("Control" + option, settings.mainContainer, "Control: " + option, () => DataCenter.Instance.settingData.setVehicleControlFromUI(option, true));
        foreach (string option in new SettingsData().getHandMainOptions())
            Button("Hand" + option, settings.mainContainer, "Hand: " + option, () => DataCenter.Instance.settingData.setHandMainFromUI(option, true));
        foreach (string option in new SettingsData().getWorldDrawDistanceOptions())
            Button("Draw" + option, settings.mainContainer, "Draw distance: " + option, () => DataCenter.Instance.settingData.setWorldDrawDistanceFromUI(option, true));
        MenuButton("SettingsHome", settings.mainContainer, "Home", UI_Menus.Menu.HOME);

        // Eleven menus in this order, and the screen list puts the menu screen before the play
        // screen.
        main.uiMenuList = new UI_Menu[] { home, playMode, maps, levels, gameEnd, pause, rewards, help, store, garage, settings };

        main.uiScreenList = new[] { menuScreen, BuildPlayScreen(main, gamePlay, start) };
    }

    /// <summary>
    /// Parented to the UI object beside the menu screen. Besides returning the screen for
    /// uiScreenList, it fills the play-part list and VehicleInput's control buttons.
    /// </summary>
    UI_Screen BuildPlayScreen(UI_MainManager main, ManagementGamePlay gamePlay, GameStartManager start)
    {
        UI_Screen playScreen = Add<UI_Screen>("GamePlayScreen", main.gameObject);
        playScreen.uiScreenType = UI_Screens.Screen.GAME_PLAY;
        playScreen.mainContainer = Obj("GamePlayContainer", playScreen.gameObject);
        GameObject c = playScreen.mainContainer;

        UI_GamePlayPart_ParkIndicator park = Part<UI_GamePlayPart_ParkIndicator>("ParkIndicatorPart", c, UI_GamePlays.Part.PARK_INDICATOR);
        park.parkIndicator = Obj("ParkIndicator", park.gameObject);
        park.parked = Label("Parked", park.parkIndicator, "Parked!").gameObject;
        park.NotParked = Obj("NotParked", park.parkIndicator);
        park.progressBar = Add<UIProgressBar>("ParkProgress", park.parkIndicator);
        // Mirrors the world sensors: one UI_Sensor per Sensor value except NONE. Each has a free
        // and a covered sprite whose captions use the value name, such as "X: free".
        var sensors = new List<UI_Sensor>();
        foreach (ParkSensor.Sensor s in System.Enum.GetValues(typeof(ParkSensor.Sensor)))
        {
            if (s == ParkSensor.Sensor.NONE) continue;
            UI_Sensor sensor = Add<UI_Sensor>("UISensor_" + s, park.parkIndicator);
            sensor.parkSensor = s;
            sensor.spriteNotColliding = Sprite("Free_" + s, sensor.gameObject, s + ": free");
            sensor.spriteColliding = Sprite("Covered_" + s, sensor.gameObject, s + ": covered");
            sensors.Add(sensor);
        }
        park.uiSensorList = sensors.ToArray();

        UI_GamePlay_Crash crash = Part<UI_GamePlay_Crash>("CrashPart", c, UI_GamePlays.Part.CRASH);
        crash.crashBox = Obj("CrashBox", crash.gameObject);
        crash.lblCrash = Label("CrashCount", crash.crashBox);

        UI_GamePlay_DestinationEndless endless = Part<UI_GamePlay_DestinationEndless>("DestinationEndlessPart", c, UI_GamePlays.Part.DESTINATION_ENDLESS);
        endless.lblCollectedAmount = Label("EndlessReached", endless.gameObject);
        endless.lblCountdown = Label("EndlessCountdown", endless.gameObject);
        endless.lblMoneyMade = Label("EndlessMoneyMade", endless.gameObject);
        endless.lblDistance = Label("EndlessDistance", endless.gameObject);
        endless.lblReward = Label("EndlessReward", endless.gameObject);
        endless.lblBest = Label("EndlessBest", endless.gameObject);

        UI_GamePlay_DestinationSingle single = Part<UI_GamePlay_DestinationSingle>("DestinationSinglePart", c, UI_GamePlays.Part.DESTINATION_SINGLE);
        single.lblMap = Label("SingleMap", single.gameObject);
        single.lblLevel = Label("SingleLevel", single.gameObject);
        single.lblCountdown = Label("SingleCountdown", single.gameObject);
        single.spriteIcon = Add<UISprite>("SingleTimeIcon", single.gameObject);

        // Two sliders sit under the equalizer, and the timer and money labels are split over two
        // holder objects.
        UI_GamePlay_Drift drift = Part<UI_GamePlay_Drift>("DriftPart", c, UI_GamePlays.Part.DRIFT);
        drift.driftEqualizer = Obj("DriftEqualizer", drift.gameObject);
        drift.sliderDriveSlip = Add<UISlider>("DriveSlip", drift.driftEqualizer);
        drift.sliderTcRatio = Add<UISlider>("TcRatio", drift.driftEqualizer);
        drift.driftTimer = Obj("DriftTimer", drift.gameObject);
        drift.lblDriftTimer = Label("DriftTime", drift.driftTimer);
        drift.lblDriftTimerBestNow = Label("DriftBestNow", drift.driftTimer);
        drift.lblDriftTimerBestAllTime = Label("DriftBestAllTime", drift.driftTimer);
        drift.driftTimer2 = Obj("DriftTimer2", drift.gameObject);
        drift.lblDriftMoney = Label("DriftMoney", drift.driftTimer2);
        drift.lblDriftMoneyEarned = Label("DriftMoneyEarned", drift.driftTimer2);
        drift.lblTotalMoney = Label("DriftTotalMoney", drift.driftTimer2);

        UI_GamePlay_MenuButtons buttons = Part<UI_GamePlay_MenuButtons>("MenuButtonsPart", c, UI_GamePlays.Part.MENU_BUTTONS);
        // Pause runs two calls in order: pauseGame with true, then switching to the pause menu.
        // The camera button gets no call.
        buttons.btnPause = Button("BtnPause", buttons.gameObject, "Pause", () => start.pauseGame(true), () => main.setMenu(UI_Menus.Menu.PAUSE));
        buttons.btnCamera = Button("BtnCamera", buttons.gameObject, "Camera");

        UI_GamePlay_Telemetry telemetry = Part<UI_GamePlay_Telemetry>("TelemetryPart", c, UI_GamePlays.Part.TELEMETRY);
        telemetry.lblSpeed = Label("Speed", telemetry.gameObject);
        telemetry.lblDistance = Label("Distance", telemetry.gameObject);
        telemetry.lblGear = Label("Gear", telemetry.gameObject);
        telemetry.lblTime = Label("GameTime", telemetry.gameObject);
        telemetry.lblTotalMoney = Label("PlayMoney", telemetry.gameObject);

        UI_GamePlay_TodayMission mission = Part<UI_GamePlay_TodayMission>("TodayMissionPart", c, UI_GamePlays.Part.TODAY_MISSION);
        mission.lblHeadline = Label("MissionHeadline", mission.gameObject);
        mission.lblDescription = Label("MissionDescription", mission.gameObject);
        mission.lblValue = Label("MissionValue", mission.gameObject);

        UI_GamePlay_VehicleControls controls = Part<UI_GamePlay_VehicleControls>("VehicleControlsPart", c, UI_GamePlays.Part.VEHICLE_CONTROLS);
        controls.wheel = Label("ControlsWheel", controls.gameObject, "Wheel").gameObject;
        controls.arrows = Label("ControlsArrows", controls.gameObject, "Arrows").gameObject;

        UI_GamePlay_VehicleControlsDrift driftControls = Part<UI_GamePlay_VehicleControlsDrift>("VehicleControlsDriftPart", c, UI_GamePlays.Part.VEHICLE_CONTROLS_DRIFT);
        driftControls.btnGas = Label("DriftGas", driftControls.gameObject, "Gas").gameObject;
        driftControls.wheel = Label("DriftWheel", driftControls.gameObject, "Wheel").gameObject;
        driftControls.arrows = Label("DriftArrows", driftControls.gameObject, "Arrows").gameObject;

        UI_GamePlay_VehicleControlsPark parkControls = Part<UI_GamePlay_VehicleControlsPark>("VehicleControlsParkPart", c, UI_GamePlays.Part.VEHICLE_CONTROLS_PARK);
        BtnGasSlider gas = Button<BtnGasSlider>("GasSlider", parkControls.gameObject, "Gas");
        // The UISlider is added to the gas control's own object, so the slider and BtnGasSlider
        // share it.
        gas.gasSlider = With<UISlider>(gas.gameObject);
        parkControls.btnGasSlider = gas.gameObject;
        VehicleSteerWheelInput wheel = Button<VehicleSteerWheelInput>("Wheel", parkControls.gameObject, "Wheel");
        // The wheel sits at (0, -3, 10) and uses the UI camera made in BuildUI. Its uiWidget is
        // the label that Button<T> put on the same object.
        wheel.transform.position = new Vector3(0, -3, 10);
        wheel.camera = uiCamera;
        wheel.uiWidget = wheel.GetComponent<UILabel>();
        parkControls.wheel = wheel.gameObject;
        parkControls.arrows = Label("Arrows", parkControls.gameObject, "Arrows").gameObject;
        parkControls.timer = Obj("Timer", parkControls.gameObject);
        BtnReset reset = Button<BtnReset>("BtnResetCar", parkControls.gameObject, "Reset car");
        // Gas, wheel and reset are the three controls handed to VehicleInput; the arrows label and
        // the timer are not among them.
        gamePlay.vehicleInput.btnVehicleControls = new BtnVehicleControl[] { gas, wheel, reset };

        main.uiGamePlayManager.uiGamePlayPartList = new UI_GamePlayPart[] { park, crash, endless, single, drift, buttons, telemetry, mission, controls, driftControls, parkControls };
        return playScreen;
    }

    static T Menu<T>(string name, GameObject parent, UI_Menus.Menu type) where T : UI_Menu
    {
        T menu = Add<T>(name, parent);
        menu.uiMenuType = type;
        // The container name drops every "Menu" from the given name, so HomeMenu gives
        // HomeContainer and StoreMenu gives StoreContainer.
        menu.mainContainer = Obj(name.Replace("Menu", "") + "Container", menu.gameObject);
        return menu;
    }

    /// <summary>Wires a click of the object to a call, as a UIButton set in the inspector does.</summary>
    static void Wire(Component button, System.Action call)
    {
        // The UIButton is added beside whatever component is passed, here a BtnMap, and that
        // component stays in place.
        button.gameObject.AddComponent<UIButton>().onClick.Add(new EventDelegate(call));
    }

    static void MenuButton(string name, GameObject parent, string caption, UI_Menus.Menu menu)
    {
        // No delegate is added; the BtnMenu's menu field is the only wiring.
        Button<BtnMenu>(name, parent, caption).menu = menu;
    }

    /// <summary>
    /// The mode and condition set here are how the end screen is keyed; an end screen may use
    /// Mode.NONE, as the endless one does.
    /// </summary>
    static T EndScreen<T>(string name, GameObject parent, GamePlayModes.Mode mode, GameEnds.Condition condition) where T : UI_GameEnd
    {
        T screen = Add<T>(name, parent);
        screen.gamePlayMode = mode;
        screen.gameEndCondition = condition;
        return screen;
    }

    /// <summary>
    /// Returns the row's object rather than the component, as the rewards menu stores templates as
    /// objects. "Earned" is the only label made with text.
    /// </summary>
    static GameObject RewardRow(string name, GameObject parent)
    {
        UI_Reward_Template row = Add<UI_Reward_Template>(name, parent);
        row.lblHeadline = Label("RewardHeadline", row.gameObject);
        row.lblDescription = Label("RewardDescription", row.gameObject);
        row.lblValueDescription = Label("RewardProgress", row.gameObject);
        row.lblRewardMoney = Label("RewardMoney", row.gameObject);
        row.progressBar = Add<UIProgressBar>("RewardBar", row.gameObject);
        row.earned = Label("RewardEarned", row.gameObject, "Earned").gameObject;
        return row.gameObject;
    }

    /// <summary>
    /// Sets the part's type, which identifies it in the play manager's list.
    /// </summary>
    static T Part<T>(string name, GameObject parent, UI_GamePlays.Part type) where T : UI_GamePlayPart
    {
        T part = Add<T>(name, parent);
        part.uiGamePlayPartType = type;
        return part;
    }
}
