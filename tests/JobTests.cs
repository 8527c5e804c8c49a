/*
 * Checks one player action per fact, each on a fresh scene that GameTest boots in its own save
 * folder and tears down afterwards. Each test drives the scene through shell commands such as
 * click, frames, enter, hit, press, slide, drag, call and key. It then reads the screen text
 * returned by show, or the static DataCenter and Management instances. Restart with quit saves on
 * the way out, while Restart(quit: false) destroys the root and saves nothing. So a value that
 * survives a non-quitting restart proves it was written at the moment of the action.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>One test for each thing a player does, each through the scene as the program boots it.</summary>
public class JobTests : GameTest
{
    [Fact]
    public void Boot_shows_saved_money_on_home_and_counts_app_open()
    {
        // The save folder is new, so the home screen starts from zero money.
        Assert.Contains("HomeMoney = $0", Screen);
        // The value is written only in memory; the quitting Restart saves it, and the next boot
        // reads 12500 back and formats it with a thousands separator.
        GameData.totalMoney = 12500;
        Restart();
        Assert.Contains("HomeMoney = $12,500", Screen);
        // Each boot counts one app open: the constructor's boot and the restart make 2.
        Assert.Equal(2, DataCenter.Instance.appAnalyticsData.getCountUniversal(AppAnalyticsData.CountsUniversal.APP_OPEN));
    }

    [Fact]
    public void Saving_at_game_end_and_development_database_buttons()
    {
        PlayLevel();
        ParkFirstLevel();
        int score = GameData.totalScore;
        // The killed restart saves nothing, so the score and the level 2 unlock must already have
        // been written when the level ended.
        Restart(quit: false);
        Assert.Equal(score, GameData.totalScore);
        Assert.True(DataCenter.Instance.levelData.getLevelUnclocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002));

        int money = GameData.totalMoney;

        // Save writes the current money; overwriting it with 1 and then loading must bring back
        // the saved amount.
        Run("click Dev_DATABASE_SAVE");
        GameData.totalMoney = 1;
        Run("click Dev_DATABASE_LOAD");
        Assert.Equal(money, GameData.totalMoney);

        Run("click Dev_DATABASE_DELETE");
        // Delete removes the stored money key, not only the value in memory.
        Assert.False(DB.isExist(GameDataObject.KEY_INT_TOTAL_MONEY));
        // Setting the allowance to 5 first shows that delete-and-load puts back the defaults: 1
        // crash, $0, only level 1 unlocked.
        DataCenter.Instance.playerData.playerCrashAllowance = 5;
        Run("click Dev_DATABASE_DELETE_LOAD");
        Assert.Equal(0, GameData.totalMoney);
        Assert.Equal(1, DataCenter.Instance.playerData.playerCrashAllowance);
        Assert.True(DataCenter.Instance.levelData.getLevelUnclocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001));
        Assert.False(DataCenter.Instance.levelData.getLevelUnclocked(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002));
    }

    [Fact]
    public void Development_tools_money_notification_logs_and_screenshots()
    {
        Run("click Dev_ADD_1_000_000");
        Assert.Equal(1000000, GameData.totalMoney);

        // One frame lets the notification appear after the click.
        Run("click Dev_NOTIFICATION", "frames 1");
        Assert.Contains("NotificationHeadline = Hello, I am notification", Screen);
        // After 141 frames in all the notification is still up, and by 161 it is gone, so its life
        // falls between those counts.
        Run("frames 140");
        Assert.Contains("NotificationHeadline", Screen);
        Run("frames 20");
        Assert.DoesNotContain("NotificationHeadline", Screen);

        Run("click Dev_DISABLE_LOGS");
        // Disabling must switch off both the game's own flag and the Unity logger, and enabling
        // must switch both on.
        Assert.False(MasterDebug.isMasterLog || Debug.unityLogger.logEnabled);
        Run("click Dev_ENABLE_LOGS");
        Assert.True(MasterDebug.isMasterLog && Debug.unityLogger.logEnabled);

        // Each r press writes the next numbered PNG under the save folder's ScreenShots folder;
        // after two shots the counter in PlayerPrefs holds 3, the number for the next one.
        Run("key r", "key r");
        Assert.True(File.Exists(Path.Combine(saveFolder, "ScreenShots", "Screenshot_01.png")));
        Assert.True(File.Exists(Path.Combine(saveFolder, "ScreenShots", "Screenshot_02.png")));
        Assert.Equal(3, PlayerPrefs.GetInt("KeyTestScreenShotsCounter", 0));
    }

    [Fact]
    public void Maps_screen_shows_figures_and_moves_between_maps()
    {
        Run("click BtnPlay");
        string screen = Screen;
        Assert.Contains("MapName = Harbour", screen);
        Assert.Contains("MapLevels = 0/3", screen);
        Assert.Contains("MapStars = 0", screen);
        // The first map has no map before it, so its back button is left out of the screen.
        Assert.DoesNotContain("BtnPreviousMap", screen);

        Run("click BtnNextMap");
        screen = Screen;
        Assert.Contains("MapName = Downtown", screen);
        // The second map is still locked: it offers an unlock button instead of the open button,
        // and its image is faded to alpha 0.35.
        Assert.Contains("MapLock = Locked", screen);
        Assert.Contains("UnlockMap", screen);
        Assert.DoesNotContain("BtnOpenMap", screen);
        Assert.Equal(0.35f, shell.Find("MapImage").GetComponent<UISprite>().alpha);

        Run("click BtnNextMap");
        // Past the last map comes a coming-soon page without a next button; going back returns to
        // the second map.
        Assert.Contains("ComingSoon = Coming soon", Screen);
        Assert.False(Visible("BtnNextMap"));
        Run("click BtnPreviousMap");
        Assert.Contains("MapName = Downtown", Screen);
    }

    [Fact]
    public void Level_grid_shows_locks_stars_and_ticks_and_locked_level_does_nothing()
    {
        Run("click BtnPlay", "click BtnOpenMap");
        Assert.Contains("LevelGrid/0/LevelUnlocked/LevelNumber = 1", Screen);
        Assert.Contains("LevelGrid/1/LevelLocked/LockIcon = Locked", Screen);
        // Clicking the locked level 2 starts nothing: the game state stays STOP and the grid stays
        // on screen.
        Run("click LevelGrid/1/BtnPlayLevel");
        Assert.Equal(GameStates.State.STOP, Game.gameStartManager.gameStateManager.currentState);
        Assert.True(Visible("LevelGrid"));

        Run("click LevelGrid/0/BtnPlayLevel", "frames 2");
        ParkFirstLevel();
        Run("click WinHome", "click BtnPlay", "click BtnOpenMap");
        string screen = Screen;
        // After a three-star park the grid marks level 1 with star 3 and a tick, and level 2 moves
        // from its LevelLocked child to LevelUnlocked.
        Assert.Contains("LevelGrid/0/LevelUnlocked/Star3 = *", screen);
        Assert.Contains("LevelGrid/0/LevelUnlocked/Tick = Completed", screen);
        Assert.Contains("LevelGrid/1/LevelUnlocked/LevelNumber = 2", screen);
    }

    [Fact]
    public void Park_to_win_pays_shows_results_unlocks_and_plays_next_level()
    {
        PlayLevel();
        // Level 1 starts with 45 seconds, and the car stands at the origin to three decimals.
        Assert.Equal(45f, Play.timeManager.countDownTimer, 0);
        Assert.Equal(0f, Vector3.Distance(Game.vehicleManagerAdapter.selectedVehicle.transform.position, Vector3.zero), 3);
        // Entering only the front sensor is not a park: after 100 frames the state is still RUN.
        Run("enter Car_001 Sensor_FRONT_CENTER", "frames 100");
        Assert.Equal(GameStates.State.RUN, Game.gameStartManager.gameStateManager.currentState);

        // With both front and back sensors entered, the level is won.
        Run("enter Car_001 Sensor_BACK_CENTER", "frames 100");
        string screen = Screen;
        Assert.Contains("WinTitle = Parked!", screen);
        Assert.Contains("WinStar3 = *", screen);
        Level level = Game.levelManager.currentLevel;
        Assert.Equal(3, level.levelStars);
        // Winning writes the money to the database at once, so the stored value equals the one in
        // memory.
        Assert.Equal(GameData.totalMoney, DB.loadDataInt(GameDataObject.KEY_INT_TOTAL_MONEY, 0));
        Assert.True(GameData.totalMoney > 2500 && GameData.totalScore > 100);
        // The win screen shows the total money formatted as dollars.
        Assert.Contains("WinCash = " + StringFormatter.getMoneyAsDollars(GameData.totalMoney), screen);
        Assert.True(DataCenter.Instance.levelData.getLevelCompleted(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001));

        Run("click BtnNextLevel", "frames 2");
        Assert.Equal(LevelData.Levels.LEVEL_002, Game.levelManager.currentLevel.levelID);
        // The next level is LEVEL_002 with a 90-second countdown and its own Free_BACK_LEFT
        // element on screen.
        Assert.Equal(90f, Play.timeManager.countDownTimer, 0);
        Assert.Contains("Free_BACK_LEFT", Screen);
    }

    [Fact]
    public void Lose_by_time_crashes_and_quit_each_shows_lose_screen_and_is_counted()
    {
        PlayLevel();
        // The second argument of frames is the time per frame in seconds: 44 one-second frames
        // leave one second of the 45, and two more run the clock out.
        Run("frames 44 1");
        Assert.DoesNotContain("LoseTitle", Screen);
        Run("frames 2 1");
        Assert.Contains("LoseTitle = Level failed", Screen);

        // With a crash allowance of 1, the first hit shows 1/1 and the second ends the level.
        Run("click LoseRestart", "frames 2", "hit Car_001 Obstacle", "frames 4");
        Assert.Contains("CrashCount = 1/1", Screen);
        Run("hit Car_001 Obstacle");
        Assert.Contains("LoseTitle = Level failed", Screen);

        // Quitting from the pause menu also shows the lose screen.
        Run("click LoseRestart", "frames 2", "click BtnPause", "click BtnQuit");
        Assert.Contains("LoseTitle = Level failed", Screen);

        AppAnalyticsData analytics = DataCenter.Instance.appAnalyticsData;
        // Each of the three ways to lose was counted once, and parking was not counted at all.
        Assert.Equal(1, analytics.getCountGameEnd(GameEnds.End.TIME_IS_UP));
        Assert.Equal(1, analytics.getCountGameEnd(GameEnds.End.CRASH));
        Assert.Equal(1, analytics.getCountGameEnd(GameEnds.End.BY_USER));
        Assert.Equal(0, analytics.getCountGameEnd(GameEnds.End.PARKED));
    }

    [Fact]
    public void Pause_stops_time_and_play_managers_resume_goes_on_restart_replays()
    {
        PlayLevel();
        // 30 frames of 0.1 s take 3 seconds off the clock before the pause.
        Run("frames 30 0.1");
        Run("click BtnPause");
        // Pause sets the time scale to 0 and deactivates the time manager, so 30 more frames leave
        // the countdown where it was.
        Assert.Equal(0f, Time.timeScale);
        Assert.False(Play.timeManager.gameObject.activeSelf);
        Assert.Contains("BtnResume = Resume", Screen);
        float left = Play.timeManager.countDownTimer;
        Run("frames 30 0.1");
        Assert.Equal(left, Play.timeManager.countDownTimer);

        Run("click BtnResume", "frames 10 0.1");
        Assert.Equal(1f, Time.timeScale);
        // After resume, 10 frames of 0.1 s take one second off the paused value; no gas was given,
        // so the speed reads 0.
        Assert.Equal(left - 1f, Play.timeManager.countDownTimer, 1);
        Assert.Contains("Speed = 0 kph", Screen);

        // The final one frame of zero seconds lets the restart settle without moving the clock, so
        // it reads the full 45 again.
        Run("click BtnPause", "click BtnRestart", "frames 1 0");
        Assert.Equal(45f, Play.timeManager.countDownTimer, 1);
        Assert.Equal(GameStates.State.RUN, Game.gameStartManager.gameStateManager.currentState);
        Assert.Equal(LevelData.Levels.LEVEL_001, Game.levelManager.currentLevel.levelID);
    }

    [Fact]
    public void Driving_with_gas_wheel_and_reset_and_telemetry_kept_at_game_end()
    {
        PlayLevel();
        // Holding the gas at full for 60 frames must move the car forward along +z at over 5.
        Run("press GasSlider on", "slide GasSlider 1", "frames 60");
        EVP.VehicleController car = Game.vehicleManagerAdapter.selectedVehicle;
        Assert.True(car.speed > 5f);
        Assert.True(car.transform.position.z > 5f);
        Assert.DoesNotContain("Speed = 0 kph", Screen);

        // Dragging the wheel 200 to the right gives a positive steer input, and the car moves
        // toward +x.
        Run("press Wheel on", "drag Wheel 200 0", "frames 30");
        Assert.True(Play.vehicleInput.steerInputFinal > 0.1f);
        Assert.True(car.transform.position.x > 0.5f);

        // Releasing the controls and resetting the car stops it dead.
        Run("press GasSlider off", "press Wheel off", "click BtnResetCar");
        Assert.Equal(0f, car.speed);

        float distance = Play.vehicleTelemetryManager.distance;
        Assert.True(distance > 0);
        // Quitting through pause stores the telemetry distance in the game data and saves the best
        // speed to the database.
        Run("click BtnPause", "click BtnQuit");
        Assert.Equal(distance, GameData.totalDistance, 4);
        Assert.True(GameData.bestSpeed > 18);
        Assert.Equal(GameData.bestSpeed, DB.loadDataInt(GameDataObject.KEY_INT_BEST_SPEED, 0));
    }

    [Fact]
    public void Store_classic_items_are_paid_with_game_money_and_take_effect()
    {
        Run("click BtnStore", "click BuyCrashAllowance");
        // With no money the purchase is refused with a notification, and the crash allowance keeps
        // its default of 1.
        Assert.Contains("NotificationHeadline = Not enough money", Screen);
        Assert.Equal(1, DataCenter.Instance.playerData.playerCrashAllowance);

        GameData.totalMoney = 1000000;
        Run("click BuyCrashAllowance", "click BuyCrashAllowance", "click BuyDoubleTime", "click BuyDoubleTime", "click BuyDoubleCash", "click BuyUnlockAllCars");
        Assert.Equal(3, DataCenter.Instance.playerData.playerCrashAllowance);
        // Two crash allowances at 20000, double time charged 50000 once although clicked twice,
        // double cash 100000 and all cars 250000 leave 560000.
        Assert.Equal(1000000 - 2 * 20000 - 50000 - 100000 - 250000, GameData.totalMoney);
        Assert.True(DataCenter.Instance.carData.getCarUnlocked(CarData.Cars.CAR_002));
        Assert.True(DataCenter.Instance.storeData.getStoreItemClassic(StoreData.Classic.DOUBLE_TIME));

        Run("click StoreHome");
        PlayLevel();
        // The range fits 45 seconds times 1.5 (67.5) less the frames PlayLevel runs.
        Assert.InRange(Play.timeManager.countDownTimer, 67.3f, 67.5f);
        int before = GameData.totalMoney;
        ParkFirstLevel();
        int cash = GameData.totalMoney - before;
        // With double cash the level's pay is expected to be even and above 8500.
        Assert.Equal(0, cash % 2);
        Assert.True(cash > 2 * (2500 + 500 + 500 + 750));
        Assert.Contains("WinCash = " + StringFormatter.getMoneyAsDollars(cash), Screen);
    }

    [Fact]
    public void In_app_pack_is_refused_unpaid_and_granted_and_saved_when_paid()
    {
        // While billing answers unpaid, the pack grants nothing and a notification says so.
        Run("click BtnStore", "click BuyVC_100_000");
        Assert.Equal(0, GameData.totalMoney);
        Assert.Contains("NotificationHeadline = Purchase not completed", Screen);

        // Dispose sets the answer back to false, so it does not carry into the next test.
        Billing.AppStoreBilling.answerPaidForTest(true);
        Run("click BuyVC_750_000");
        Assert.Equal(750000, GameData.totalMoney);
        // The killed restart keeps the 750000 and the purchase flag, so both were saved when the
        // purchase completed.
        Restart(quit: false);
        Assert.Equal(750000, GameData.totalMoney);
        Assert.True(DataCenter.Instance.storeData.getStoreItemInAppPuchase(StoreData.InAppPurchase.VC_750_000));
    }

    [Fact]
    public void Garage_browses_buys_and_chooses_cars()
    {
        Run("click BtnOpenGarage");
        string screen = Screen;
        // The garage opens on the owned car in use, with its motor bar at 0.5.
        Assert.Contains("CarCost = Owned", screen);
        Assert.Contains("CarInUse = In use", screen);
        Assert.DoesNotContain("CarLocked", screen);
        Assert.Equal(0.5f, shell.Find("CarMotor").GetComponent<UIProgressBar>().value);

        Run("click BtnNextCar");
        screen = Screen;
        // The next car costs $150,000, is locked and offers Buy, and its motor bar reads 0.8.
        Assert.Contains("CarCost = $150,000", screen);
        Assert.Contains("CarLocked = Locked", screen);
        Assert.Contains("BtnCarAction = Buy", screen);
        Assert.Equal(0.8f, shell.Find("CarMotor").GetComponent<UIProgressBar>().value);

        // Buying with no money leaves the car locked.
        Run("click BtnCarAction");
        Assert.True(Game.garageManager.carSelected.isCarLocked);
        GameData.totalMoney = 200000;
        // With 200000 the purchase takes 150000, leaves 50000 and puts the new car in use at once.
        Run("click BtnCarAction");
        Assert.Equal(50000, GameData.totalMoney);
        Assert.Equal(CarData.Cars.CAR_002, DataCenter.Instance.playerData.playerCar);
        Assert.Contains("CarInUse = In use", Screen);

        Run("click BtnPreviousCar");
        Assert.Contains("CarCost = Owned", Screen);
        Assert.Contains("BtnCarAction = Use Car", Screen);
        // Choosing the first car again must be saved by the click itself, since the following
        // restart saves nothing.
        Run("click BtnCarAction");
        Restart(quit: false);
        Assert.Equal(CarData.Cars.CAR_001, DataCenter.Instance.playerData.playerCar);
        Assert.True(DataCenter.Instance.carData.getCarUnlocked(CarData.Cars.CAR_002));
    }

    [Fact]
    public void Rewards_set_targets_pay_when_reached_and_show_rows()
    {
        Reward firstPark = Game.rewardManager.getReward(RewardData.Reward.S_GAME_WIN);
        // At boot the first-park reward aims at a target of 1, both in the manager and in the
        // saved reward data.
        Assert.Equal(1, firstPark.rewardTarget);
        Assert.Equal(1, DataCenter.Instance.rewardData.getRewardNewTarget(RewardData.Reward.S_GAME_WIN));

        PlayLevel();
        ParkFirstLevel();
        int money = GameData.totalMoney;
        // The reward is paid only on the way home from the win screen: 10000 on top of the level's
        // pay.
        Run("click WinHome");
        Assert.Equal(money + 10000, GameData.totalMoney);
        Assert.True(firstPark.isUsed);
        Assert.Contains("NotificationHeadline = You earned $10,000", Screen);

        Run("click BtnRewards");
        string screen = Screen;
        Assert.Contains("SingleRewards/0/RewardHeadline = First park", screen);
        Assert.Contains("SingleRewards/0/RewardEarned = Earned", screen);
        // The multi-reward row for this park shows its progress as 2/10.
        Assert.Contains("MultiRewards/0/RewardProgress = 2/10", screen);
    }

    [Fact]
    public void Rate_pop_up_every_tenth_home_opening_after_first_launch_until_rated()
    {
        // On the first launch nine trips into settings and back home bring no rate pop-up.
        for (int i = 0; i < 9; i++) Run("click BtnSettings", "click SettingsHome");
        Assert.False(Visible("RateContainer"));

        Restart();
        // On the second launch the ninth trip shows the pop-up; with the home shown at boot that
        // makes the tenth opening.
        for (int i = 0; i < 8; i++) Run("click BtnSettings", "click SettingsHome");
        Assert.False(Visible("RateContainer"));
        Run("click BtnSettings", "click SettingsHome");
        Assert.Contains("RateText", Screen);

        // Once rated, ten more openings bring no pop-up, and the killed restart shows that the
        // rate click was saved.
        Run("click BtnRate");
        Assert.False(Visible("RateContainer"));
        for (int i = 0; i < 10; i++) Run("click BtnSettings", "click SettingsHome");
        Assert.False(Visible("RateContainer"));
        Restart(quit: false);
        Assert.True(DataCenter.Instance.socialData.getSocialItemClicked(SocialData.SocialItems.RATE));
    }

    [Fact]
    public void Today_mission_places_chest_pays_on_touch_and_waits_after()
    {
        // Test drive mode starts today's mission after a few frames, placing the chest at one of
        // two points with a reward from 10000 to 140000.
        Run("click BtnPlayModes", "click BtnTestDrive", "frames 5");
        TodayMission mission = Play.todayMissionManager.currentTodayMission;
        GameObject chest = shell.Find("Chest");
        Assert.True(chest.activeSelf);
        Assert.True(Vector3.Distance(chest.transform.position, shell.Find("ChestPoint1").transform.position) < 0.01f
            || Vector3.Distance(chest.transform.position, shell.Find("ChestPoint2").transform.position) < 0.01f);
        int reward = mission.reward;
        Assert.InRange(reward, 10000, 140000);

        Detector collect = shell.Find("DetectorTodayMission").GetComponent<Detector>();
        // Set to react to trigger enter only, the detector ignores the exit and the hit, and also
        // ignores the enter while the car's detectors are paused.
        collect.collisionType = Detectors.CollisionType.TRIGGER_ENTER;
        Run("exit Car_001 Chest", "hit Car_001 Chest", "call Car_001 DetectorAttachment.pauseDetectors true", "enter Car_001 Chest");
        Assert.Equal(0, GameData.totalMoney);
        collect.collisionLevel = Detectors.CollisionLevel.LAYER;
        // In layer mode the mask covers the chest's layer and layer 8; shift binds tighter than
        // OR.
        collect.detectionLayer = 1 << chest.layer | 1 << 8;
        Run("call Car_001 DetectorAttachment.pauseDetectors false", "enter Car_001 Chest");
        Assert.Equal(reward, GameData.totalMoney);
        // Collecting pays the reward, stores 0 as the saved mission reward, hides the chest and
        // clears the current mission.
        Assert.Equal(0, DB.loadDataInt(TodayMissionData.KEY_INT_TODAY_MISSION_REWARD, -1));
        Assert.False(chest.activeSelf);
        Assert.Null(Play.todayMissionManager.currentTodayMission);
        Assert.Contains("MissionHeadline = Today's mission completed!", Screen);

        // The money reaches the database by the time the test drive is left through its end
        // screen.
        Run("click BtnPause", "click BtnQuit", "click DriveEndHome");
        Assert.Equal(reward, DB.loadDataInt(GameDataObject.KEY_INT_TOTAL_MONEY, 0));
        Run("click BtnPlayModes", "click BtnTestDrive");
        // Starting a test drive again shows the waiting text instead of a mission, and the time to
        // the next one is still above 1.9.
        Assert.Contains("MissionHeadline = Waiting next today's mission", Screen);
        Assert.Null(Play.todayMissionManager.currentTodayMission);
        Assert.True(Play.todayMissionManager.timeLeftToNextMission > 1.9);
    }

    [Fact]
    public void Ads_request_banner_and_interstitial_and_video_pays_when_finished()
    {
        ADC_Admob admob = shell.Find("AdMob").GetComponent<ADC_Admob>();
        // A banner request sets its flag at once, but the interstitial counts as received only
        // after the plug-in's received event is raised.
        Assert.True(admob.eligible);
        Run("call AdMob ADC_Admob.showAd BANNER true", "call AdMob ADC_Admob.showAd INTERSTITIAL true");
        Assert.True(admob.isBannerRequested);
        Assert.False(ADC_Admob.isInterstitialReceived);
        Prime31.AdMob.interstitialReceivedAdEvent();
        Assert.True(ADC_Admob.isInterstitialReceived);

        Run("click BtnStore", "click BtnWatchVideo");
        // With no video the store shows a notice and pays nothing; the finished-video event then
        // pays 10000.
        Assert.Contains("NotificationHeadline = No video ad at the moment", Screen);
        Assert.Equal(0, GameData.totalMoney);
        AdColony.OnVideoFinished(true);
        Assert.Equal(10000, GameData.totalMoney);
        Assert.Contains("NotificationHeadline = You earned $10,000", Screen);
    }

    [Fact]
    public void Settings_are_set_from_their_ui_names_saved_and_pick_the_controls()
    {
        // Each settings button is named after its enum value; the killed restart shows that every
        // choice was saved on click.
        Run("click BtnSettings", "click ControlARROW", "click HandLEFT", "click DrawEXTREME");
        Restart(quit: false);
        SettingsData settings = DataCenter.Instance.settingData;
        Assert.Equal(SettingsData.VehicleControl.ARROW, settings.vehicleControl);
        Assert.Equal(SettingsData.HandMain.LEFT, settings.handMain);
        Assert.Equal(SettingsData.WorldDrawDistance.EXTREME, settings.worldDrawDistance);

        PlayLevel();
        // The arrow control replaces the wheel on the play screen, and the chosen hand reaches the
        // vehicle input.
        Assert.Contains("Arrows = Arrows", Screen);
        Assert.DoesNotContain("Wheel = Wheel", Screen);
        Assert.Equal(SettingsData.HandMain.LEFT, Play.vehicleInput.handMain);
    }

    [Fact]
    public void Test_drive_drives_the_car_and_quits_to_its_end_screen()
    {
        Run("click BtnPlayModes", "click BtnTestDrive", "frames 5");
        Assert.Equal(GamePlayModes.Mode.TEST_DRIVE, Game.gamePlayModeManager.currentMode);
        Assert.Equal(GameStates.State.RUN, Game.gameStartManager.gameStateManager.currentState);
        Assert.Contains("BtnPause = Pause", Screen);
        // Test drive has no crash counter on screen.
        Assert.DoesNotContain("CrashCount", Screen);

        Transform car = shell.Find("Car_001").transform;
        Vector3 start = car.position;
        Run("press GasSlider on", "slide GasSlider 1", "frames 30");
        Assert.True(Vector3.Distance(start, car.position) > 1f);
        Assert.DoesNotContain("Speed = 0 kph", Screen);

        Run("click BtnPause", "click BtnQuit");
        // Quitting a test drive goes to its own end screen, and going home shows it earned
        // nothing.
        Assert.Contains("DriveEndText = Test drive over", Screen);
        Run("click DriveEndHome");
        Assert.Contains("HomeMoney = $0", Screen);
    }

    [Fact]
    public void Vehicle_audio_plays_only_while_running_and_volume_stays_in_range()
    {
        PlayLevel();
        EVP.VehicleAudio audio = shell.Find("Car_001").GetComponent<EVP.VehicleAudio>();
        // Vehicle audio is enabled while the level runs and switched off by pause.
        Assert.True(audio.enabled);
        Run("click BtnPause");
        Assert.False(audio.enabled);
        // The main volume is clamped to 0..1: 1.5 becomes 1, -2 becomes 0, and 0.4 is kept.
        Run("call SoundManager SoundManager.setMainVolume 1.5");
        Assert.Equal(1f, AudioListener.volume);
        Run("call SoundManager SoundManager.setMainVolume -2");
        Assert.Equal(0f, AudioListener.volume);
        Run("call SoundManager SoundManager.setMainVolume 0.4");
        Assert.Equal(0.4f, AudioListener.volume);
    }

    [Fact]
    public void Help_menu_lists_general_and_credits_items()
    {
        Run("click BtnHelp");
        string screen = Screen;
        Assert.Contains("HelpGeneral/0/HelpHeadline = Welcome", screen);
        Assert.Contains("HelpCredits/3/HelpDescription = Unity", screen);
        // The rows are filled from a template that stays off the screen.
        Assert.DoesNotContain("HelpTemplate", screen);
    }

    [Fact]
    public void Store_ui_shows_the_items_of_the_device_store()
    {
        Run("click BtnStore");
        Assert.True(Visible("BuyVC_100_000"));
        // By default the store shows the plain pack buttons, not the App Store or Amazon groups.
        Assert.False(Visible("AppStorePacks") || Visible("AmazonPacks"));

        // Switching the platform and running setUpInitials again swaps the visible group to the
        // App Store packs.
        Application.platform = RuntimePlatform.IPhonePlayer;
        Run("call AppStoreManager UI_AppStoreManager.setUpInitials");
        Assert.True(Visible("AppStorePacks"));
        Assert.False(Visible("BuyVC_100_000") || Visible("AmazonPacks"));
    }

    [Fact]
    public void Renderer_visibility_follows_the_camera_view()
    {
        // The camera sits at the origin looking along +z, so an object 50 ahead is visible.
        Camera camera = Game.cameraManager.mainCamera;
        camera.transform.position = Vector3.zero;
        camera.transform.rotation = Quaternion.identity;
        Renderer renderer = shell.Find("GpsArrowMesh").GetComponent<Renderer>();
        renderer.transform.position = new Vector3(0, 0, 50);
        Assert.True(renderer.IsVisibleFrom(camera));
        renderer.transform.position = new Vector3(0, 0, -50);
        Assert.False(renderer.IsVisibleFrom(camera));
        // 200 to the side, or 2000 ahead, the object falls outside the camera's view.
        renderer.transform.position = new Vector3(200, 0, 50);
        Assert.False(renderer.IsVisibleFrom(camera));
        renderer.transform.position = new Vector3(0, 0, 2000);
        Assert.False(renderer.IsVisibleFrom(camera));
    }

    [Fact]
    public void Promo_and_quest_data_are_saved_and_loaded()
    {
        // Promo and quest data are written at the time of the call; the killed restart reads them
        // back.
        DataCenter.Instance.promoData.setPromoData(PromoData.Promo.P44444, true, true);
        DataCenter.Instance.questData.increaseCountQuestCompleted(QuestData.Quests.TAXI, false);
        DataCenter.Instance.questData.increaseCountQuestCompleted(QuestData.Quests.TAXI, true);
        Restart(quit: false);
        Assert.True(DataCenter.Instance.promoData.getPromoData(PromoData.Promo.P44444));
        Assert.False(DataCenter.Instance.promoData.getPromoData(PromoData.Promo.P2AZEF));
        // Quest completions are counted whichever the second argument is: two calls give 2.
        Assert.Equal(2, DataCenter.Instance.questData.getCountQuestCompleted(QuestData.Quests.TAXI));
    }
}
