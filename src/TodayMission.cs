/*
 * Base class that pairs a mission type with a reward and state flags. It wraps start, complete and
 * reset in non-virtual methods that call virtual *Continue hooks for subclasses. setUpInitials
 * loads whether this type is the persisted current mission before running its own hook.
 */
using UnityEngine;

public class TodayMission : ManagerItem
{
    //Variables
    public TodayMissionData.TodayMissions type;

    public int reward;
    public string headline = "Today's Mission";
    public string description;

    public bool isSetAsTodayMission;
    public bool isTodayMissionCompleted;

    #region Setters

    public void setUpInitials()
    {
        this.isSetAsTodayMission = DataCenter.Instance.todayMissionData.getTodayMissionCondition(this.type);

        setUpInitialsContinue();
    }

    public virtual void setUpInitialsContinue()
    {

    }

    public virtual void calculateSettings()
    {

    }

    #endregion

    #region Methods

    public virtual void checkMission()
    {

    }

    /// <summary>
    /// DO NOT USE VIRTUAL ON START FUNCTION, USED BY TODAYMISSIONMANAGER
    /// </summary>
    public void start()
    {
        startContinue();
    }

    public virtual void startContinue()
    {

    }

    public virtual void updateTodayMission()
    {

    }

    /// <summary>
    /// DO NOT USE VIRTUAL ON COMPLETE FUNCTION, USED BY TODAYMISSIONMANAGER
    /// </summary>
    public void complete()
    {
        completeContinue();
    }

    public virtual void completeContinue()
    {

    }

    #endregion

    #region Special Methods

    public void reset()
    {
        // Clears the reward, so callers that need the reward must read it before calling reset.
        reward = 0;

        isSetAsTodayMission = false;
        isTodayMissionCompleted = false;

        resetContinue();
    }

    public virtual void resetContinue()
    {

    }

    #endregion
}
