/*
 * A collect mission that places one collectable object at a random child of
 * destinationPointsParent. Pickups go through the inherited collection count, and completing or
 * resetting the mission hides the object again.
 */
using UnityEngine;
using System.Collections.Generic;

public class TodayMission_FindChest : TodayMissionCollect
{
    public GameObject destinationPointsParent;
    public List<GameObject> destinationPoints;

    public GameObject currentSpawnPoint;

    //todayMissionDestinationComponents on the scene
    public GameObject todayMissionCollectionObject;

    public override void setUpInitialsContinue()
    {
        setDestinationPoints(destinationPointsParent);

        todayMissionCollectionObject.SetActive(false);
    }

    public void setDestinationPoints(GameObject spawnPointsParent)
    {
        // Rebuilt from the parent's direct children on each call.
        destinationPoints = new List<GameObject>();

        for (int i = 0; i < spawnPointsParent.transform.childCount; i++)
        {
            destinationPoints.Add(spawnPointsParent.transform.GetChild(i).gameObject);
        }
    }

    #region Virtuals

    public override void calculateSettings()
    {
        // Random.Range(1, 15) with ints yields 1 to 14, so the reward is 10,000 to 140,000 in
        // steps of 10,000.
        this.reward = UnityEngine.Random.Range(1, 15) * 10000;
    }

    public override void startContinue()
    {
        spawnRandomTodayMission();
    }

    public override void completeContinue()
    {
        todayMissionCollectionObject.SetActive(false);
    }

    public override void resetContinue()
    {
        todayMissionCollectionObject.SetActive(false);
    }

    #endregion

    public void spawnRandomTodayMission()
    {
        // With no points, the object stays hidden and only a warning is logged.
        if (destinationPoints.Count > 0)
        {
            log("Finding random destination point");
            // Any point can be drawn on each start, including the previous one.
            int randomIndex = UnityEngine.Random.Range(0, destinationPoints.Count);
            currentSpawnPoint = destinationPoints[randomIndex];

            todayMissionCollectionObject.SetActive(true);
            todayMissionCollectionObject.transform.position = new Vector3(currentSpawnPoint.transform.position.x,
                                                        currentSpawnPoint.transform.position.y, currentSpawnPoint.transform.position.z);
        }
        else
        {
            log("WARNING!: There are no destination points set");
        }
    }

}
