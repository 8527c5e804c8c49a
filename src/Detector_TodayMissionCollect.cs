/*
 * Forwards a collectable pickup to the current today mission. That mission must be a
 * TodayMissionCollect or null, because any other mission type makes the cast throw.
 */
using UnityEngine;

public class Detector_TodayMissionCollect : Detector
{
    public override void collidedAfterAction(GameObject go)
    {
        TodayMissionCollect todayMissionCollect = (TodayMissionCollect)Management.Instance.gamePlay.todayMissionManager.currentTodayMission;
        if (todayMissionCollect != null)
            todayMissionCollect.collidedToTodayMissionCollectable();
    }
}
