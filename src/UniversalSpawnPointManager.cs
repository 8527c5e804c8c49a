/*
 * Collects one SpawnPointsParent from each child of spawnPointParentsParent and hands out spawn
 * points by parent group. Lookups go by the Parent enum through getSpawnPointParent. The random
 * variants first pick a group, either among the given enum values or among every collected group,
 * and then let that group pick a point. reset resets every collected group.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UniversalSpawnPointManager : GamePlayManager
{



    public GameObject spawnPointParentsParent;




    public List<SpawnPointsParent> spawnPointParents;







    public override void setUpInitials()
    {


        spawnPointParents = new List<SpawnPointsParent>();
        for (int i = 0; i < spawnPointParentsParent.transform.childCount; i++)
        {
            // There is no null check here, unlike the game play manager scan, so each child must
            // carry a SpawnPointsParent.
            SpawnPointsParent spp = spawnPointParentsParent.transform.GetChild(i).gameObject.GetComponent<SpawnPointsParent>();
            spp.setUpInitials();
            spawnPointParents.Add(spp);
        }


    }



    public SpawnPoint getRandomSpawnPoint(SpawnPointsParents.Parent parent, bool removeFromAvailable, bool doNotGetPreviousSelectedSpawnPoint)
    {
        SpawnPointsParent spp = getSpawnPointParent(parent);
        return spp.getRandomSpawnPoint(removeFromAvailable, doNotGetPreviousSelectedSpawnPoint);
    }


    public SpawnPoint getRandomSpawnPointAmongSpecificParents(bool removeFromAvailable, bool doNotGetPreviousSelectedSpawnPoint, params SpawnPointsParents.Parent[] parentEnumList)
    {
		// The group is chosen uniformly from the passed enum values, so repeating a value weights
		// it; for example, a list with one value twice and another once picks the first two times
		// in three.
		SpawnPointsParent spp = getSpawnPointParent(parentEnumList[UnityEngine.Random.Range(0, parentEnumList.Length)]);
		return spp.getRandomSpawnPoint(removeFromAvailable, doNotGetPreviousSelectedSpawnPoint);
	
    }

    public SpawnPoint getRandomSpawnPointAmongAllParents(bool removeFromAvailable, bool doNotGetPreviousSelectedSpawnPoint)
    {
        SpawnPointsParent spp = spawnPointParents[UnityEngine.Random.Range(0, spawnPointParents.Count)];
        return spp.getRandomSpawnPoint(removeFromAvailable, doNotGetPreviousSelectedSpawnPoint);

    }






    public SpawnPointsParent getSpawnPointParent(SpawnPointsParents.Parent parent)
    {
        SpawnPointsParent spp = null;

        for (int i = 0; i < spawnPointParents.Count; i++)
        {
            // The first match wins, so if two groups share a Parent value, the later one is never
            // returned.
            if (spawnPointParents[i].parent == parent)
            {
                spp = spawnPointParents[i];
                break;
            }
        }

        if (spp == null)
        {
            log("NULL spawn point parent: " + parent.ToString() + ". Please check spawn points parents");
        }

        return spp;
    }



    public override void reset()
    {
        for (int i = 0; i < spawnPointParents.Count; i++)
        {
            spawnPointParents[i].reset();
        }
    }





}







public class SpawnPointsParents
{

    /// <summary>
    /// NONE should be used only if there is no spawn point parent
    /// </summary>
    public enum Parent
    {
        NONE = 0,
        DESTINAION_ENDLESS = 1




    }




}
