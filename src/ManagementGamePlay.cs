/*
 * Owns the gameplay managers found as children of managersParent and tracks which are running or
 * paused. setUpInitials finds them, calls each one's setUpInitials and fills gamePlayManagersList;
 * useGamePlayManager then activates and runs a manager and records it as active. Pausing toggles
 * the GameObject and isActive only for managers already in the active list and keeps
 * pausedGamePlayManagersList in step. Stopping resets a manager, removes it from both tracking
 * lists and deactivates it. At game end, updateGameEndData and resetManagers walk the full list of
 * found managers, not only the active ones.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ManagementGamePlay : ManagementBase
{



    public GameObject managersParent;

    public List<GamePlayManager> gamePlayManagersList;
    public List<GamePlayManager> activeGamePlayManagersList;
    public List<GamePlayManager> pausedGamePlayManagersList;


    public TimeManager timeManager;
    public GpsManager gpsManager;
    public DetectorManager detectorManager;
    public ParkManager parkManager;
    public DriftManager driftManager;
    public GameEndManager gameEndManager;


    public DestinationManager destinationEndlessManager;

    public TodayMissionManager todayMissionManager;


    public VehicleTemetryManager vehicleTelemetryManager;
    public UniversalSpawnPointManager universalSpawnPointManager;

    public VehicleInput vehicleInput;



    public override void setUpInitials()
    {
        gamePlayManagersList = new List<GamePlayManager>();
        activeGamePlayManagersList = new List<GamePlayManager>();
        pausedGamePlayManagersList = new List<GamePlayManager>();
        fetchAndSetOjects();
    }



    void fetchAndSetOjects()
    {


        gamePlayManagersList = new List<GamePlayManager>();

        // Only direct children are checked, and children without a GamePlayManager are skipped, so
        // the list order follows the hierarchy order.
        for (int i = 0; i < managersParent.transform.childCount; i++)
        {
            if (managersParent.transform.GetChild(i).GetComponent<GamePlayManager>() != null)
            {
                GamePlayManager gpm = managersParent.transform.GetChild(i).GetComponent<GamePlayManager>();
                gpm.setUpInitials();
                gamePlayManagersList.Add(gpm);

            }
        }



    }




    public void useGamePlayManager(GamePlayManager gpm)
    {
        gpm.gameObject.SetActive(true);
        // reset runs before run every time, so calling this on a manager that is already active
        // restarts it from a clean state. The Contains check keeps duplicates out of the active
        // list.
        gpm.reset();
        gpm.run();

        if (!activeGamePlayManagersList.Contains(gpm))
        {
            activeGamePlayManagersList.Add(gpm);
        }

    }

    public void pauseGamePlayManager(GamePlayManager gpm, bool pause)
    {
        // Managers never started through useGamePlayManager are ignored, so pausing or unpausing
        // cannot switch on an unused manager's GameObject.
        if (activeGamePlayManagersList.Contains(gpm))
        {
            if (pause)
            {
                gpm.isActive = false;
                if (!pausedGamePlayManagersList.Contains(gpm))
                {
                    pausedGamePlayManagersList.Add(gpm);
                }
                gpm.gameObject.SetActive(false);
            }
            else
            {
                gpm.gameObject.SetActive(true);
                gpm.isActive = true;
                if (pausedGamePlayManagersList.Contains(gpm))
                {
                    pausedGamePlayManagersList.Remove(gpm);
                }
            }
        }

    }

    public void pauseGamePlayManagers(bool pause)
    {
        // pauseGamePlayManager never removes entries from the active list, so indexing stays
        // stable while this loop runs.
        for (int i = 0; i < activeGamePlayManagersList.Count; i++)
        {
            pauseGamePlayManager(activeGamePlayManagersList[i], pause);
        }

        log("All game play managers pause: " + pause);

    }

    /// <summary>
    /// This is the game play manager stop function for unsussual cases
    /// Because it resets the manager. Call these for abondent, 
    /// </summary>
    /// <param name="gpm"></param>
    public void stopGamePlayManager(GamePlayManager gpm)
    {

        gpm.reset();

        if (pausedGamePlayManagersList.Contains(gpm))
        {
            pausedGamePlayManagersList.Remove(gpm);
        }
        if (activeGamePlayManagersList.Contains(gpm))
        {
            activeGamePlayManagersList.Remove(gpm);
        }

        gpm.gameObject.SetActive(false);
    }





    public override void updateGameEndData()
    {
        for(int i=0;i< gamePlayManagersList.Count; i++)
        {
            gamePlayManagersList[i].updateGameEndData();
        }

    }

    /// <summary>
    /// To be able to reset values associleted with game end data (
    /// </summary>
    public override void resetManagers()
    {
        //Reset values where some values accumulated

        for (int i = 0; i < gamePlayManagersList.Count; i++)
        {
            // stopGamePlayManager removes entries from the tracking lists, but this loop walks
            // gamePlayManagersList, which it never changes, so every found manager is reset.
            stopGamePlayManager(gamePlayManagersList[i]);
        }
        activeGamePlayManagersList.Clear();
        pausedGamePlayManagersList.Clear();

        log("All managers are stopped and reset");


    }

}
