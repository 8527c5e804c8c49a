/*
 * Collects the SpawnPoint children of one parent object into a master list and a pool of
 * still-available points. It hands out random points from that pool through SpawnPointHelper and
 * restores the pool on reset. setUpInitials must run before the other methods.
 */
using UnityEngine;
using System.Collections.Generic;

public class SpawnPointsParent : MonoBehaviour
{
    public SpawnPointsParents.Parent parent;
    public GameObject spawnPointsParent;

    public List<SpawnPoint> spawnPointsList;
    public List<SpawnPoint> availableSpawnPointsList;
    public SpawnPoint previousSpawnPointSelected;

    #region Setup Initials

    public void setUpInitials()
    {
        spawnPointsList = new List<SpawnPoint>();
        availableSpawnPointsList = new List<SpawnPoint>();

        // Only direct children are scanned; each one is reset and hidden before it enters both
        // lists.
        for (int i = 0; i < spawnPointsParent.transform.childCount; i++ )
        {
            SpawnPoint spawnPoint = spawnPointsParent.transform.GetChild(i).gameObject.GetComponent<SpawnPoint>();
            spawnPoint.reset();

            spawnPoint.gameObject.SetActive(false);

            spawnPointsList.Add(spawnPoint);
            availableSpawnPointsList.Add(spawnPoint);
        }
    }

    public void resetAvaliableSpawnPoints()
    {
        if (spawnPointsList != null && availableSpawnPointsList != null)
        {
            // Rebuilds the pool from the master list, so points taken out by getRandomSpawnPoint
            // become available again.
            availableSpawnPointsList.Clear();

            for (int i = 0; i < spawnPointsList.Count; i++)
            {
                spawnPointsList[i].reset();
                availableSpawnPointsList.Add(spawnPointsList[i]);
            }
        }
        else
        {
            log("NULL: spawnPointsList or availableSpawnPointsList");
        }
    }

    #endregion

    #region Getters

    public SpawnPoint getRandomSpawnPoint(bool removeFromAvailable, bool doNotGetPreviousSelectedSpawnPoint)
    {
        // Both the pool and the previous selection are passed by ref, so the helper can update
        // them in place.
        return SpawnPointHelper.getRandomSpawnPoint(ref availableSpawnPointsList, removeFromAvailable, ref previousSpawnPointSelected, doNotGetPreviousSelectedSpawnPoint);
    }

    #endregion

    #region Reset

    public void reset()
    {
        for (int i = 0; i < spawnPointsList.Count; i++)
        {
            spawnPointsList[i].reset();
        }

        resetAvaliableSpawnPoints();
        // Cleared so that no previous selection carries over into the next draw.
        previousSpawnPointSelected = null;
    }

    #endregion

    private void log(string info)
    {
        MasterDebug.log("SpawnPointParent (" + this.parent + "): " + info);
    }
}
