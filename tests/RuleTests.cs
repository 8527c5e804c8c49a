/*
 * Checks the game's rules through the shared GameTest fixture, reaching managers through Game and
 * Play, scene objects through shell.Find, and saved values through DB and DataCenter. Several
 * facts call PlayLevel first so that level-bound managers have a current map, level and vehicle.
 * Others advance frames or click buttons through Run and then read the rendered Screen text.
 * Money, saved data and static events carry over between the steps of a fact, so the order of
 * steps inside each fact matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: their branches and error paths.</summary>
public class RuleTests : GameTest
{
    [Fact]
    public void LevelCalculator_stars_score_and_cash_by_time_left_and_best_stars_kept()
    {
        PlayLevel();
        Map map = Game.levelManager.currentMap;
        Level level = Game.levelManager.currentLevel;
        level.levelTime = 40f;
        // The calculator reads time left from the time manager rather than from an argument, so
        // the timer is set before each call. Level is passed by ref, so the results land in the
        // local. With levelTime 40, the expected terms scale with time left: 400, 375 and 50 are
        // 12.5 per second for 32, 30 and 4 seconds, and 160, 150 and 20 are 5 per second.
        void Calculate(float timeLeft) { Play.timeManager.countDownTimer = timeLeft; Game.levelManager.levelCalculator.calculateLevel(map, ref level); }

        Calculate(32f);
        Assert.Equal(3, level.levelStars);
        Assert.Equal((100 + 400 + 100 + 200) * 3, level.levelScore);
        Assert.Equal(2500 + 160 + 500 + 500 + 750, level.levelCash);

        // Stars are cleared here because otherwise the 3 already earned would be kept and would
        // hide the 2-star result of the 30-second run.
        level.levelStars = 0;
        Calculate(30f);
        Assert.Equal(2, level.levelStars);
        Assert.Equal((100 + 375 + 300) * 2, level.levelScore);
        Assert.Equal(2500 + 150 + 1000 + 500, level.levelCash);

        // Stars stay at 2 because the best result is kept. The score carries no star multiplier,
        // while the cash still holds the 1000 term seen at two stars.
        Calculate(4f);
        Assert.Equal(2, level.levelStars);
        Assert.Equal(100 + 50 + 300, level.levelScore);
        Assert.Equal(2500 + 20 + 1000, level.levelCash);
    }

    [Fact]
    public void DB_loaders_return_defaults_save_them_only_when_asked_and_round_trip()
    {
        // A missing key yields the given default and is written only when the third argument is
        // true, as the isExist checks on either side show.
        Assert.Equal(7, DB.loadDataInt("KeyMissing", 7));
        Assert.False(DB.isExist("KeyMissing"));
        Assert.Equal(7, DB.loadDataInt("KeyMissing", 7, true));
        Assert.True(DB.isExist("KeyMissing"));
        Assert.Equal("x", DB.loadDataString("KeyMissingText", "x"));
        // With saving off, the list and dictionary loaders return null for a missing key instead
        // of the default passed in.
        Assert.Null(DB.loadDataList("KeyMissingList", new List<int> { 1 }, false));
        Assert.Null(DB.loadDataDictionary("KeyMissingDictionary", new Dictionary<string, int>(), false));
        // Saving the default on the first load lets the next load return it even when its own
        // default is null.
        Assert.Equal(new List<int> { 1, 2 }, DB.loadDataList("KeyList", new List<int> { 1, 2 }, true));
        Assert.Equal(new List<int> { 1, 2 }, DB.loadDataList<int>("KeyList", null, false));

        DB.saveDataFloat("KeyFloat", 2.5f);
        DB.saveDataBool("KeyBool", true);
        DB.saveDataDictionary("KeyDictionary", new Dictionary<string, bool> { { "A", true } });
        Assert.Equal(2.5f, DB.loadDataFloat("KeyFloat", 0));
        Assert.True(DB.loadDataBool("KeyBool", false));
        Assert.True(DB.loadDataDictionary<string, bool>("KeyDictionary", null, false)["A"]);
    }

    [Fact]
    public void Data_objects_start_from_their_defaults_and_round_trip()
    {
        // These asserts assume a fresh DataCenter, so they hold only if no earlier step in this
        // fact has saved over these values.
        DataCenter data = DataCenter.Instance;
        Assert.Equal(SettingsData.WorldDrawDistance.OPTIMUM, data.settingData.worldDrawDistance);
        Assert.Equal(SettingsData.VehicleControl.WHEEL, data.settingData.vehicleControl);
        Assert.Equal(CarData.Cars.CAR_001, data.playerData.playerCar);
        Assert.True(data.levelData.getMapUnlocked(LevelData.Maps.MAP_001));
        Assert.False(data.levelData.getMapUnlocked(LevelData.Maps.MAP_002));
        Assert.Equal(0, data.levelData.getLevelStars(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_001));
        Assert.Equal(1, data.rewardData.getRewardMultiplier(RewardData.Reward.M_APP_OPEN));
        Assert.True(data.carData.getCarUnlocked(CarData.Cars.CAR_001));
        Assert.False(data.carData.getCarUnlocked(CarData.Cars.CAR_002));
        Assert.Equal(string.Empty, data.todayMissionData.dateTodayMissionStarted);
        Assert.Equal(0, data.appAnalyticsData.getCountDetector(Detectors.DetectorType.CRASH));

        data.gameData.totalScore = 1234;
        data.gameData.currentScore = 99;
        data.gameData.bestDriftTime = 1.5f;
        data.levelData.setLevelStars(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002, 2, false);
        data.playerData.setPlayerCar(CarData.Cars.CAR_002, false);
        // totalScore is clobbered after save so that the assert can only pass if load restored
        // 1234. resetForNewGame then clears currentScore (99 to 0) but keeps totalScore,
        // bestDriftTime, stars and the chosen car.
        data.save();
        data.gameData.totalScore = 0;
        data.load();
        data.resetForNewGame();
        Assert.Equal(1234, data.gameData.totalScore);
        Assert.Equal(0, data.gameData.currentScore);
        Assert.Equal(1.5f, data.gameData.bestDriftTime);
        Assert.Equal(2, data.levelData.getLevelStars(LevelData.Maps.MAP_001, LevelData.Levels.LEVEL_002));
        Assert.Equal(CarData.Cars.CAR_002, data.playerData.playerCar);
    }

    [Fact]
    public void Destination_time_follows_distance_and_reward_falls_back_and_doubles()
    {
        PlayLevel();
        DestinationManager destinations = Play.destinationEndlessManager;
        destinations.setDestinationPoints(shell.Find("EndlessPoints"));
        Transform point = shell.Find("EndlessPoint2").transform;
        destinations.spawnDestination(point);
        // Reach time is the distance from the origin divided by 10, and the first spawn pays a
        // flat 5000.
        Assert.Equal(Vector3.Distance(Vector3.zero, point.position) / 10f, destinations.averageReachTime, 3);
        Assert.Equal(5000, destinations.averageRewardMoney);

        // Even with a distant preference, the chosen point is not the farthest one. The reward is
        // the integer ratio of the farthest distance to the remaining gap, times 1000: with
        // farthest 100 and distance 60, 100 / 40 = 2.5, which truncates to 2 and pays 2000.
        destinations.destinationDistantPrefence = 10;
        destinations.spawnRandomDestination();
        float farthest = Vector3.Distance(Vector3.zero, shell.Find("EndlessPoint3").transform.position);
        Assert.Equal(farthest, destinations.distanceToDestinationFarest, 2);
        Assert.NotSame(shell.Find("EndlessPoint3"), destinations.newDestinationPoint);
        Assert.Equal((int)(farthest / (farthest - destinations.distanceToDestination)) * 1000, destinations.averageRewardMoney);

        destinations.spawnDestination(point);
        int single = destinations.averageRewardMoney;
        // Money is raised first so that the DOUBLE_CASH purchase can go through. After the
        // purchase, the same spawn pays exactly twice the reward recorded just before.
        GameData.totalMoney = 1000000;
        ((StoreItem_Classic)Game.storeManager.getStoreItemClassic(StoreData.Classic.DOUBLE_CASH)).startBuySequence();
        destinations.spawnDestination(point);
        Assert.Equal(2 * single, destinations.averageRewardMoney);
    }

    [Fact]
    public void Drift_settings_map_progress_bars_onto_their_ranges()
    {
        DriftManager drift = Play.driftManager;
        // Before any vehicle is set, the bars read 1 for traction ratio and 0 for drive slip.
        Assert.Equal(1f, drift.getProgressBarTcRatio());
        Assert.Equal(0f, drift.getProgressBarDriveSlip());
        drift.setVehicle(shell.Find("Car_001"));
        drift.setVehicleDriveSlip(0f);
        // Inputs at or below 0 clamp to MIN_DRIVE_SLIP and inputs above 1 clamp to MAX_DRIVE_SLIP.
        // Inside the range, 0.05 maps to 12.55 and 0.5 maps to 44.5, and the getter returns 0.5
        // again, so setter and getter invert each other.
        Assert.Equal(DriftManager.MIN_DRIVE_SLIP, drift.vehicleController.maxDriveSlip);
        drift.setVehicleDriveSlip(-3f);
        Assert.Equal(DriftManager.MIN_DRIVE_SLIP, drift.vehicleController.maxDriveSlip);
        drift.setVehicleDriveSlip(2f);
        Assert.Equal(DriftManager.MAX_DRIVE_SLIP, drift.vehicleController.maxDriveSlip);
        drift.setVehicleDriveSlip(0.05f);
        Assert.Equal(12.55f, drift.vehicleController.maxDriveSlip, 4);
        drift.setVehicleDriveSlip(0.5f);
        Assert.Equal(44.5f, drift.vehicleController.maxDriveSlip, 4);
        Assert.Equal(0.5f, drift.getProgressBarDriveSlip(), 4);
        drift.setVehicleTcRatio(0.5f);
        // Traction works the same way: a bar value of 0.5 sets tcRatio to 0.65 and reads back as
        // 0.5.
        Assert.Equal(0.65f, drift.vehicleController.tcRatio, 4);
        Assert.Equal(0.5f, drift.getProgressBarTcRatio(), 4);
    }

    [Fact]
    public void Gas_slider_rising_falling_and_resting_and_wheel_steering()
    {
        PlayLevel();
        VehicleInput input = Play.vehicleInput;
        // Each slide runs the brake update before the motor update, the same order in every call,
        // so that a lowered slider can turn into braking.
        void Slide(float value) { input.setMotorEngine(value); input.updateBreak(); input.updateMotor(); }

        input.isButtonGasPressing = true;
        Slide(0.6f);
        // With gas held, 0.6 gives 0.15, 0.9 saturates at 1, and 0.4 drops to -0.18 with 0.1
        // brake. Repeating 0.4 leaves the output unchanged, and 0 raises the brake to 0.3.
        Assert.Equal(0.15f, input.motorInputFinal, 4);
        Slide(0.9f);
        Assert.Equal(1f, input.motorInputFinal);
        Slide(0.4f);
        Assert.Equal(-0.18f, input.motorInputFinal, 4);
        Assert.Equal(0.1f, input.breakInputFinal);
        Slide(0.4f);
        Assert.Equal(-0.18f, input.motorInputFinal, 4);
        Slide(0f);
        Assert.Equal(0.3f, input.breakInputFinal);

        input.isButtonGasPressing = false;
        Slide(0.7f);
        // Releasing the gas button zeroes motorInput whatever the slider says.
        Assert.Equal(0f, input.motorInput);

        input.gearForward = false;
        input.motorInputFinal = 0.5f;
        // With the gear not forward, the final step negates the throttle passed to the selected
        // vehicle, so 0.5 becomes -0.5.
        input.updateFinalCalculations();
        Assert.Equal(-0.5f, Game.vehicleManagerAdapter.selectedVehicle.throttleInput);

        input.setSteerWheel(-0.4f);
        // Wheel steering passes the value through unchanged.
        input.updateWheelControl();
        Assert.Equal(-0.4f, input.steerInputFinal);
    }

    [Fact]
    public void Time_format_countdown_event_and_slow_motion()
    {
        TimeManager time = Play.timeManager;
        // Hours drop out of the format: 3725 s is 62 min 5 s and shows as "02:05". Fractions
        // round, so 59.6 s shows as "01:00".
        Assert.Equal("02:05", time.getAsStringFormat(3725f));
        Assert.Equal("01:00", time.getAsStringFormat(59.6f));
        Assert.Equal("00:07", time.getAsStringFormat(7f));

        PlayLevel();
        int completed = 0;
        TimeManager.onCountDownCompleted += () => completed++;
        Play.gameEndManager.reset();
        // A 1-second countdown has not finished after 9 frames of 0.1 s. Three more frames fire
        // the completed event exactly once, stop the countdown and clamp the timer to 0.
        time.startCountDown(1f);
        Run("frames 9 0.1");
        Assert.Equal(0, completed);
        Run("frames 3 0.1");
        Assert.Equal(1, completed);
        Assert.Equal(0f, time.countDownTimer);
        Assert.False(time.isCountDownActive);

        time.startSlowMotion(0.5f);
        Run("frames 1 0.1");
        // One frame after slow motion starts, the time scale lies between 0.1 and 0.2. The reset
        // restores it to exactly 1.
        Assert.True(Time.timeScale > 0.1f && Time.timeScale < 0.2f);
        time.resetSlowMotion();
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void Numbers_round_up_to_the_next_multiple_and_measure_progress()
    {
        // The result is the next multiple strictly above the input, so 20 gives 30 rather than 20,
        // and 0 with step 1 gives 1.
        Assert.Equal(30, Numbers.getNextNearestNumberDivisable(23, 10));
        Assert.Equal(30, Numbers.getNextNearestNumberDivisable(20, 10));
        Assert.Equal(30, Numbers.getNextNearestNumberDivisable(26, 10));
        Assert.Equal(1, Numbers.getNextNearestNumberDivisable(0, 1));
        // 150 lies halfway between 100 and 200, and 25 percent of 200... rather, 25 out of 200 is
        // 12.5 percent.
        Assert.Equal(0.5f, Numbers.getProgressBarValue(150, 100, 200));
        Assert.Equal(12.5f, Numbers.getPercentage(200, 25));
        Assert.Equal("7/10", RewardHelper.getValueDescription(7, 10));
        Assert.Equal("$12,500", StringFormatter.getMoneyAsDollars(12500));
    }

    [Fact]
    public void Spawn_point_helper_picks_avoids_the_previous_removes_and_refuses()
    {
        SpawnPoint previous = null;
        List<SpawnPoint> none = null, empty = new List<SpawnPoint>();
        // A null list or an empty list yields null rather than throwing.
        Assert.Null(SpawnPointHelper.getRandomSpawnPoint(ref none, true, ref previous, true));
        Assert.Null(SpawnPointHelper.getRandomSpawnPoint(ref empty, true, ref previous, true));

        SpawnPoint a = shell.Find("SpawnPoint1").GetComponent<SpawnPoint>(), b = shell.Find("SpawnPoint2").GetComponent<SpawnPoint>();
        var single = new List<SpawnPoint> { a };
        previous = a;
        // A single-point list returns that point even when it was the previous pick.
        Assert.Same(a, SpawnPointHelper.getRandomSpawnPoint(ref single, false, ref previous, true));
        var two = new List<SpawnPoint> { a, b };
        // Ten rounds cover the random choice. With two points, the previous one is always skipped,
        // and the pick is written back into previous.
        for (int i = 0; i < 10; i++)
        {
            previous = a;
            Assert.Same(b, SpawnPointHelper.getRandomSpawnPoint(ref two, false, ref previous, true));
            Assert.Same(b, previous);
        }
        // With removal on, the picked point leaves the list, so one point remains.
        SpawnPointHelper.getRandomSpawnPoint(ref two, true, ref previous, false);
        Assert.Single(two);

        SpawnPointsParent parent = shell.Find("EndlessSpawnPoints").GetComponent<SpawnPointsParent>();
        parent.setUpInitials();
        // A point can be used once and then fails until the available list is reset. After the
        // reset, the two trailing flags decide the outcome: true, true fails, while false, false
        // succeeds and leaves all 3 points available.
        Assert.True(SpawnPointHelper.useSpawnPoint(a, ref parent, true, true));
        Assert.Equal(2, parent.availableSpawnPointsList.Count);
        Assert.False(SpawnPointHelper.useSpawnPoint(a, ref parent, true, true));
        parent.resetAvaliableSpawnPoints();
        Assert.False(SpawnPointHelper.useSpawnPoint(a, ref parent, false, true));
        Assert.True(SpawnPointHelper.useSpawnPoint(a, ref parent, false, false));
        Assert.Equal(3, parent.availableSpawnPointsList.Count);
    }
    [Fact]
    public void Park_object_arms_the_sensor_set_of_its_sensitivity_and_needs_every_one_covered()
    {
        ParkObject park = Play.parkManager.parkObject;
        Transform point = shell.Find("Map1Level2ParkPoint").transform;
        var sets = new Dictionary<ParkObject.ParkSensorSensitiviy, ParkSensor.Sensor[]>
        {
            { ParkObject.ParkSensorSensitiviy.TWO_SENSOR, new[] { ParkSensor.Sensor.FRONT_CENTER, ParkSensor.Sensor.BACK_CENTER } },
            { ParkObject.ParkSensorSensitiviy.THREE_SENSOR, new[] { ParkSensor.Sensor.FRONT_CENTER, ParkSensor.Sensor.BACK_LEFT, ParkSensor.Sensor.BACK_RIGHT } },
            { ParkObject.ParkSensorSensitiviy.FOUR_SENSOR, new[] { ParkSensor.Sensor.FRONT_LEFT, ParkSensor.Sensor.FRONT_RIGHT, ParkSensor.Sensor.BACK_LEFT, ParkSensor.Sensor.BACK_RIGHT } },
        };
        // Each sensitivity arms exactly its listed sensors, in order, and only those sensors stay
        // active. The point's position is copied onto the park object.
        foreach (var set in sets)
        {
            park.setParkObject(point, set.Key, true);
            Assert.Equal(set.Value, park.parkActiveSensorList.Select(sensor => sensor.sensor));
            Assert.Equal(set.Value.Length, park.parkSensorList.Count(sensor => sensor.gameObject.activeSelf));
        }
        Assert.Equal(point.position, park.transform.position);

        // Three of the four sensors armed last give parking but not a perfect park. Covering the
        // fourth makes it perfect after one frame.
        for (int i = 0; i < 3; i++) park.parkActiveSensorList[i].isColliding = true;
        Run("frames 1");
        Assert.True(park.parking);
        Assert.False(park.parkedPerfect);
        park.parkActiveSensorList[3].isColliding = true;
        Run("frames 1");
        Assert.True(park.parkedPerfect);
    }

    [Fact]
    public void Multi_use_reward_pays_at_its_target_then_moves_to_the_next_and_keeps_it()
    {
        Reward parks = Game.rewardManager.getReward(RewardData.Reward.M_TOTAL_PARK);
        Assert.Equal(10, parks.rewardTarget);
        // Nine parks show 9/10 on the rewards screen and pay nothing.
        for (int i = 0; i < 9; i++) DataCenter.Instance.appAnalyticsData.increaseCountDetector(Detectors.DetectorType.PARK, false);
        Run("click BtnRewards");
        Assert.Contains("MultiRewards/0/RewardProgress = 9/10", Screen);
        Assert.Equal(0, GameData.totalMoney);

        // The tenth park pays 5000 once the rewards screen closes. The target then moves from 10
        // to 20 with 10 kept as the old target, the reward stays unused, and both targets survive
        // a restart.
        DataCenter.Instance.appAnalyticsData.increaseCountDetector(Detectors.DetectorType.PARK, false);
        Run("click RewardsHome");
        Assert.Equal(5000, GameData.totalMoney);
        Assert.Equal(20, parks.rewardTarget);
        Assert.Equal(10, parks.rewardOldTarget);
        Assert.False(parks.isUsed);

        Restart(quit: false);
        parks = Game.rewardManager.getReward(RewardData.Reward.M_TOTAL_PARK);
        Assert.Equal(20, parks.rewardTarget);
        Assert.Equal(10, parks.rewardOldTarget);
    }

    [Fact]
    public void Today_mission_is_kept_within_its_window_and_renewed_after_it()
    {
        // The mission's reward acts as its identity: it is the same after a restart and when the
        // saved start time is an hour old.
        Play.todayMissionManager.startTodayMission();
        int reward = Play.todayMissionManager.currentTodayMission.reward;
        Restart(quit: false);
        Play.todayMissionManager.startTodayMission();
        Assert.NotNull(Play.todayMissionManager.currentTodayMission);
        Assert.Equal(reward, Play.todayMissionManager.currentTodayMission.reward);

        // Start times are stored as DateTime.ToBinary text.
        string hourAgo = DateTime.Now.AddHours(-1).ToBinary().ToString();
        DataCenter.Instance.todayMissionData.dateTodayMissionStarted = hourAgo;
        Play.todayMissionManager.currentTodayMission = null;
        Play.todayMissionManager.startTodayMission();
        Assert.Equal(hourAgo, DataCenter.Instance.todayMissionData.dateTodayMissionStarted);
        Assert.Equal(reward, Play.todayMissionManager.currentTodayMission.reward);

        // A start three hours old renews the mission: the start becomes now and the new reward is
        // saved under its key.
        DataCenter.Instance.todayMissionData.dateTodayMissionStarted = DateTime.Now.AddHours(-3).ToBinary().ToString();
        Play.todayMissionManager.currentTodayMission = null;
        Play.todayMissionManager.startTodayMission();
        Assert.True(DateTime.FromBinary(long.Parse(DataCenter.Instance.todayMissionData.dateTodayMissionStarted)) > DateTime.Now.AddSeconds(-10));
        Assert.Equal(Play.todayMissionManager.currentTodayMission.reward, DB.loadDataInt(TodayMissionData.KEY_INT_TODAY_MISSION_REWARD, 0));
    }

    [Fact]
    public void A_scene_reload_leaves_no_handler_of_the_old_scene_on_the_static_events()
    {
        Dictionary<string, int> Handlers()
        {
            // Each static delegate field is mapped to its handler count, with 0 for an unset
            // field.
            return StaticEvents().ToDictionary(field => field.DeclaringType + "." + field.Name, field => ((Delegate)field.GetValue(null))?.GetInvocationList().Length ?? 0);
        }
        Dictionary<string, int> first = Handlers();
        UnityEngine.Object.Destroy(shell.scene.root);
        shell = new Shell(GameScene.Build(saveFolder));
        // Equal counts after the old root is destroyed and a new scene is built mean that the
        // rebuilt scene adds exactly as many handlers as the old one removed.
        Assert.Equal(first, Handlers());
    }

    [Fact]
    public void Eligibility_by_platform_store_flags_and_test_mode_and_an_ineligible_company_stays_inactive()
    {
        Eligibility eligibility = shell.Find("AdMob").GetComponent<Eligibility>();
        bool Check(RuntimePlatform platform, Stores.Store store)
        {
            Application.platform = platform;
            AppInfo.Instance.store = store;
            return eligibility.isEligible("Test");
        }
        // An Android or iPhone player with a matching store is eligible unless that store's flag
        // is off. The UNIVERSAL store stays eligible when the Google flag is off, and test mode
        // admits a mismatched store.
        Assert.True(Check(RuntimePlatform.Android, Stores.Store.GOOGLE_PLAY));
        eligibility.isStoreGoogleEligible = false;
        Assert.False(Check(RuntimePlatform.Android, Stores.Store.GOOGLE_PLAY));
        Assert.True(Check(RuntimePlatform.Android, Stores.Store.UNIVERSAL));
        eligibility.isStoreAmazonEligible = false;
        Assert.False(Check(RuntimePlatform.Android, Stores.Store.AMAZON_APPS));
        Assert.True(Check(RuntimePlatform.IPhonePlayer, Stores.Store.APP_STORE));
        Assert.False(Check(RuntimePlatform.IPhonePlayer, Stores.Store.GOOGLE_PLAY));
        eligibility.isTest = true;
        Assert.True(Check(RuntimePlatform.IPhonePlayer, Stores.Store.GOOGLE_PLAY));
        // Switching to PUBLISH turns test mode off, so the mismatched store is refused again.
        AppInfo.Instance.state = AppStates.State.PUBLISH;
        Assert.False(Check(RuntimePlatform.IPhonePlayer, Stores.Store.GOOGLE_PLAY));
        Assert.False(eligibility.isTest);

        var company = new GameObject("Company");
        // The object starts inactive so the eligibility can be assigned before the component first
        // runs. The last check left iPhone with GOOGLE_PLAY and test mode off, which is
        // ineligible, so the component stays inactive and a banner request does nothing.
        company.SetActive(false);
        ADC_Admob admob = company.AddComponent<ADC_Admob>();
        admob.eligibility = eligibility;
        company.SetActive(true);
        Assert.False(admob.isActive || admob.enabled);
        admob.showAd(Advertisements.Type.BANNER, true);
        Assert.False(admob.isBannerRequested);
        UnityEngine.Object.Destroy(company);
    }
}
