/*
 * Checks the play helpers that no scene mode starts: endless destinations, drift, GPS, spawn
 * points and slow motion. Each is wired with call commands, as a button or another mode would do.
 * The tests then check money, timers, time scale and screen text.
 */
using UnityEngine;
using Xunit;

/// <summary>The play helpers no mode of the scene starts (endless destinations, drift, GPS, spawn points, slow
/// motion), each driven as a wired button or another mode would.</summary>
public class PlayHelperTests : GameTest
{
    [Fact]
    public void Destinations_pay_and_restart_the_countdown_single_reach_ends_the_level_and_parts_show()
    {
        PlayLevel();
        DestinationManager destinations = Play.destinationEndlessManager;
        // Order matters: the points group is set and the endless detector chosen before a
        // destination is spawned.
        Run("call DestinationManager DestinationManager.setDestinationPoints EndlessPoints",
            "call DetectorManager DetectorManager.useDetector DESTINATION_ENDLESS",
            "call DestinationManager DestinationManager.spawnRandomDestination");
        Assert.True(destinations.destinationObject.activeSelf);
        // The expected reach time is the distance to the destination divided by 10.
        Assert.Equal(destinations.distanceToDestination / 10f, destinations.averageReachTime, 3);
        GameObject first = destinations.newDestinationPoint;

        // A reach pays 5000, counts one collected object, moves to another point and resets the
        // countdown to the new reach time.
        Run("enter Car_001 EndlessDestination");
        Assert.Equal(5000, GameData.currentMoney);
        Assert.Equal(1, GameData.bestObjectCollected);
        Assert.NotSame(first, destinations.newDestinationPoint);
        Assert.Equal(destinations.averageReachTime, Play.timeManager.countDownTimer, 3);

        // A group with a single child at z 50 leaves only one point to pick, so both of the next
        // reaches land on it, and the money climbs from 5000 to 15000.
        var onePoint = new GameObject("OnePoint");
        onePoint.transform.SetParent(shell.scene.root.transform);
        var onlyPoint = new GameObject("OnlyPoint");
        onlyPoint.transform.position = new Vector3(0, 0, 50);
        onlyPoint.transform.SetParent(onePoint.transform);
        destinations.setDestinationPoints(onePoint);
        Run("enter Car_001 EndlessDestination", "enter Car_001 EndlessDestination");
        Assert.Same(onlyPoint, destinations.newDestinationPoint);
        Assert.Equal(15000, GameData.currentMoney);

        // With every gameplay part switched on and the UI refreshed, each part's text appears,
        // including the three reaches.
        foreach (string part in new[] { "DRIFT", "DESTINATION_ENDLESS", "DESTINATION_SINGLE", "TODAY_MISSION", "VEHICLE_CONTROLS", "VEHICLE_CONTROLS_DRIFT" })
            Run("call GamePlayManager UI_GamePlayManager.useUIGamePlayPart " + part);
        Run("call UI UI_MainManager.setGamePlay false", "frames 5");
        string screen = Screen;
        Assert.Contains("SingleMap = Harbour", screen);
        Assert.Contains("EndlessReached = +3", screen);
        Assert.Contains("DriftBestAllTime = 0.0s", screen);
        Assert.Contains("DriftGas = Gas", screen);

        // After a restart, the single-level end and detector turn the same trigger into a win,
        // counted under that end.
        Run("click BtnPause", "click BtnRestart", "frames 1",
            "call GameEndManager GameEndManager.useGameEnd DESTINATION_SINGLE_LEVEL_REACHED",
            "call DetectorManager DetectorManager.useDetector DESTINATION_SINGLE",
            "enter Car_001 EndlessDestination");
        Assert.Contains("WinTitle = Parked!", Screen);
        Assert.Equal(1, DataCenter.Instance.appAnalyticsData.getCountGameEnd(GameEnds.End.DESTINATION_SINGLE_LEVEL_REACHED));
    }

    [Fact]
    public void Drift_pays_gps_points_spawn_points_are_drawn_and_slow_motion_recovers()
    {
        PlayLevel();
        // The drift manager is given the car, and the wheel drags alternate sides while the gas is
        // held.
        Run("call GamePlay ManagementGamePlay.useGamePlayManager DriftManager", "call DriftManager DriftManager.setVehicle Car_001",
            "press GasSlider on", "slide GasSlider 1", "frames 60", "press Wheel on",
            "drag Wheel 0 300", "drag Wheel 300 0", "drag Wheel 0 -600", "drag Wheel -600 0", "drag Wheel 0 600", "drag Wheel 600 0", "drag Wheel 0 -600", "drag Wheel -600 0", "drag Wheel 0 600", "frames 15");
        Assert.True(Play.driftManager.isDrifting);
        // The expected steer input after these drags is 0.81.
        Assert.Equal(0.81f, Play.vehicleInput.steerInputFinal, 2);
        Run("press Wheel off", "frames 60");
        Assert.True(GameData.bestDriftTime > 0.2f);
        // Drift money is the best drift time times 2, cut to an integer.
        Assert.Equal((int)(Play.driftManager.bestDriftTime * 2f), Play.driftManager.bestDriftMoney);

        Run("call GamePlay ManagementGamePlay.useGamePlayManager GpsManager", "call GpsManager GpsManager.startGps Chest", "frames 2");
        Transform arrow = shell.Find("GpsArrow").transform, car = shell.Find("Car_001").transform;
        Assert.True(arrow.gameObject.activeSelf);
        // The GPS arrow floats 2 above the car and points at the chest to within one degree.
        Assert.Equal(car.position.y + 2f, arrow.position.y, 3);
        Assert.True(Vector3.Angle(arrow.forward, shell.Find("Chest").transform.position - arrow.position) < 1f);

        string a = Run("call UniversalSpawnPointManager UniversalSpawnPointManager.getRandomSpawnPoint DESTINAION_ENDLESS true true");
        string b = Run("call UniversalSpawnPointManager UniversalSpawnPointManager.getRandomSpawnPoint DESTINAION_ENDLESS true true");
        string c = Run("call UniversalSpawnPointManager UniversalSpawnPointManager.getRandomSpawnPoint DESTINAION_ENDLESS true true");
        // Three draws give three different points, and a fourth draw returns empty output.
        Assert.Equal(3, new System.Collections.Generic.HashSet<string> { a, b, c }.Count);
        Assert.Equal(string.Empty, Run("call UniversalSpawnPointManager UniversalSpawnPointManager.getRandomSpawnPoint DESTINAION_ENDLESS true true"));

        Run("call TimeManager TimeManager.startSlowMotion 0.5");
        // Starting slow motion sets the time scale to 0.1, and after 200 frames it is back to 1
        // with the flag cleared.
        Assert.Equal(0.1f, Time.timeScale);
        Run("frames 200");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Play.timeManager.isSlowMotionActive);
    }
}
