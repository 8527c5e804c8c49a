/*
 * Chooses, persists and runs one today mission at a time from todayMissionsList. startTodayMission
 * calls setTodayMission. That picks a new random mission when no start date is saved or more than
 * hourToNextMission hours have passed; otherwise it restores the mission still flagged in saved
 * data. With nothing to restore, startTodayMission reports the hours left instead.
 * completeTodayMission pays the reward and clears the saved flag and reward but keeps the start
 * date, so no mission is offered until the window runs out.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class TodayMissionManager : GamePlayManager
{
    #region Events

    public delegate void TodayMissionStartedEventHandler(TodayMission todayMission);
    public static event TodayMissionStartedEventHandler onTodayMissionStarted;

    public delegate void TodayMissionCompletedEventHandler();
    public static event TodayMissionCompletedEventHandler onTodayMissionCompleted;

    public delegate void TodayMissionWaitingEventHandler();
    public static event TodayMissionWaitingEventHandler onTodayMissionWaiting;

    public delegate void TodayMissionMissedEventHandler();
    public static event TodayMissionMissedEventHandler onTodayMissionMissed;

    #endregion

    #region Variables

    public List<TodayMission> todayMissionsList;
    public TodayMission currentTodayMission;

    /// <summary>
    /// These persist between calls. difference is refreshed only when a saved start date exists,
    /// and startTodayMission reads it to work out the waiting time.
    /// </summary>
    public DateTime currentDate;
    public DateTime lastDate;
    public long longLastDate;
    public TimeSpan difference;

    public double timeLeftToNextMission;
    /// <summary>
    /// Length of one mission window, in hours.
    /// </summary>
    public double hourToNextMission = 2;

    #endregion

    #region SetUpInitals

    /// <summary>
    /// Each mission reads its persisted flag here, and getExistingTodayMission later relies on it.
    /// </summary>
    public override void setUpInitials()
    {
        foreach (TodayMission todayMission in todayMissionsList)
        {
            todayMission.setUpInitials();
        }
    }

    #endregion

    #region Updates

    /// <summary>
    /// Forwards the interval tick to the current mission only.
    /// </summary>
    protected override void updateManagerInterval()
    {
        if (currentTodayMission != null)
            currentTodayMission.updateTodayMission();
    }

    #endregion

    #region Methods

    public void setTodayMission()
    {
        // An empty saved date means no mission has ever been started.
        if (DataCenter.Instance.todayMissionData.dateTodayMissionStarted.Equals(String.Empty))
        {
            log("First time today mission");
            setNewTodayMission();
        }
        else
        {
            log("Not first time today mission");

            currentDate = DateTime.Now;
            // The start date is stored as the string form of DateTime.ToBinary and decoded back
            // with FromBinary.
            longLastDate = Convert.ToInt64(DataCenter.Instance.todayMissionData.dateTodayMissionStarted);
            lastDate = DateTime.FromBinary(longLastDate);

            // Started at 10:00 and checked at 11:30 gives 1.5 hours, so the mission continues. At
            // 12:30 it is 2.5 hours and a new one is chosen; exactly 2 hours still continues.
            difference = currentDate.Subtract(lastDate);
            // A new mission is chosen once more than hourToNextMission hours have passed.
            if (difference.TotalHours > hourToNextMission)
            {
                log("Entered to new hours: " + hourToNextMission);
                setNewTodayMission();
            }
            else
            {
                if (currentTodayMission != null)
                {
                    log("Still in time range, today mission continous");
                }
                else
                {
                    // Null here when this window's mission was already completed, because
                    // completion clears its saved flag.
                    setExistingTodayMission(getExistingTodayMission());
                }
            }
        }
    }

    /// <summary>
    /// Returns the first mission flagged as set, or null.
    /// </summary>
    public TodayMission getExistingTodayMission()
    {
        TodayMission existingTodayMission = null;
        foreach (TodayMission todayMission in todayMissionsList)
        {
            if (todayMission.isSetAsTodayMission)
            {
                existingTodayMission = todayMission;
                break;
            }
        }

        return existingTodayMission;
    }

    public void setNewTodayMission()
    {
        log("Setting new today mission");

        log("Resetting all old missions");
        // All missions and their saved flags are cleared, so only the new pick remains flagged.
        foreach (TodayMission todayMission in todayMissionsList)
        {
            todayMission.reset();
            DataCenter.Instance.todayMissionData.setTodayMissionCondition(todayMission.type, false, false);
            DataCenter.Instance.todayMissionData.todayMissionReward = 0;
        }

        log("Choosing random today mission");
        // Random.Range with int arguments excludes the upper bound, so any index from 0 to Count -
        // 1 can be drawn.
        int randomIndex = UnityEngine.Random.Range(0, todayMissionsList.Count);
        currentTodayMission = todayMissionsList[randomIndex];

        currentTodayMission.isSetAsTodayMission = true;
        // Subclasses set the reward here, before it is copied into saved data below.
        currentTodayMission.calculateSettings();

        DataCenter.Instance.todayMissionData.setTodayMissionCondition(currentTodayMission.type, true, false);
        // Saving the start time opens a new window of hourToNextMission hours.
        DataCenter.Instance.todayMissionData.dateTodayMissionStarted = DateTime.Now.ToBinary().ToString();
        DataCenter.Instance.todayMissionData.todayMissionReward = currentTodayMission.reward;
        DataCenter.Instance.todayMissionData.save();
    }

    public void setExistingTodayMission(TodayMission todayMission)
    {
        if (todayMission != null)
        {
            log("Setting existing mission");
            currentTodayMission = todayMission;
            // Between sessions the reward lives only in saved data, so it is copied back onto the
            // restored mission.
            currentTodayMission.reward = DataCenter.Instance.todayMissionData.todayMissionReward;
        }
        else
        {
            log("Today's mission completed, wait till next time");
        }
    }

    public void startTodayMission()
    {
        setTodayMission();

        if (currentTodayMission != null)
        {
            currentTodayMission.start();
            if (onTodayMissionStarted != null)
                onTodayMissionStarted(currentTodayMission);

            log("Starting today mission: " + currentTodayMission.type);

        }
        else
        {
            // With a 2-hour window and 0.5 hours elapsed, 1.5 hours are left.
            timeLeftToNextMission = hourToNextMission - difference.TotalHours;

            log("Time left to next mission: " + timeLeftToNextMission);
            if (onTodayMissionWaiting != null)
                onTodayMissionWaiting();
        }
    }

    public void completeTodayMission()
    {
        if (currentTodayMission != null)
        {
            log("Today mission completed.");

            // Paid before complete and reset are called, because reset zeroes the reward.
            DataCenter.Instance.gameData.totalMoney += currentTodayMission.reward;
            log("You won a reward of: " + currentTodayMission.reward);

            if (onTodayMissionCompleted != null)
                onTodayMissionCompleted();

            currentTodayMission.complete();
            currentTodayMission.reset();

            DataCenter.Instance.todayMissionData.setTodayMissionCondition(currentTodayMission.type, false, false);
            DataCenter.Instance.todayMissionData.todayMissionReward = 0;
            DataCenter.Instance.todayMissionData.save();

            // Until a mission is set again, later calls report that there is nothing to complete.
            currentTodayMission = null;
        }
        else
        {
            log("There is no today mission to complete.");
        }
    }

    #endregion

    #region Getter,Setter

    /// <summary>
    /// Linear lookup by type; it logs and returns null when the type is not in the list.
    /// </summary>
    public TodayMission getTodayMission(TodayMissionData.TodayMissions todayMissionType)
    {
        TodayMission todayMissionWanted = null;

        for (int i = 0; i < todayMissionsList.Count; i++)
        {
            if (todayMissionsList[i].type == todayMissionType)
            {
                todayMissionWanted = todayMissionsList[i];
                break;
            }
        }

        if (todayMissionWanted == null)
            log("NULL today mission: " + todayMissionType + ". Please check today missions list, add the today mission to list");

        return todayMissionWanted;
    }

    #endregion

    #region Special Methods

    public override void reset()
    {
        this.timeLeftToNextMission = 0;
    }

    #endregion
}
