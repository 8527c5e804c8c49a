/*
 * Counts collisions with the mission's collectable and asks the manager to complete the mission
 * once collectionAmount reaches collectionToReach, which defaults to a single pickup.
 */
using UnityEngine;

public class TodayMissionCollect : TodayMission
{
    public int collectionAmount;
    public int collectionToReach = 1;

    #region Collided Methods

    public void collidedToTodayMissionCollectable()
    {
        collectionAmount++;

        log("Collided amount: " + collectionAmount);

        checkMission();
    }

    #endregion

    #region Check Mission

    public override void checkMission()
    {
        if (collectionAmount >= collectionToReach)
        {
            Management.Instance.gamePlay.todayMissionManager.completeTodayMission();
        }
    }

    #endregion
}
