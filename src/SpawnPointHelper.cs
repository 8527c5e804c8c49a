/*
 * Static helpers that pick or claim SpawnPoint entries from a list. They can optionally remove a
 * chosen point so it is not handed out again, and can optionally refuse to repeat the last pick.
 * getRandomSpawnPoint chooses at random and writes the choice back through its ref argument.
 * useSpawnPoint checks a point the caller chose against a SpawnPointsParent's available list and
 * its previous selection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SpawnPointHelper : MonoBehaviour
{


    public static SpawnPoint getRandomSpawnPoint(ref List<SpawnPoint> spawnPointList, bool removeFromList, ref SpawnPoint previousSelectedSpawnPoint, bool doNotGetPreviousSelectedSpawnPoint)
    {
        SpawnPoint sp = null;

        if (spawnPointList != null)
        {
            if (spawnPointList.Count > 0)
            {
                // Random.Range with int arguments excludes the upper bound, so the index runs from
                // 0 to Count-1; for example, Count 3 yields 0, 1 or 2.
                sp = spawnPointList[UnityEngine.Random.Range(0, spawnPointList.Count)];

                if (doNotGetPreviousSelectedSpawnPoint && previousSelectedSpawnPoint != null && sp == previousSelectedSpawnPoint)
                {
                    if (spawnPointList.Count > 1)
                    {
                        log("Found a spawn point which same with previous, finding new one...");
                        // With two or more entries, the draw repeats until it differs from the
                        // previous pick. With a single entry, the repeat is accepted.
                        while (sp == previousSelectedSpawnPoint)
                        {
                            sp = spawnPointList[UnityEngine.Random.Range(0, spawnPointList.Count)];
                        }
                    }
                    else
                    {
                        log("Have to use same spawn point with previous, because there is less than 2 spawn points only");
                    }
                }

                if (removeFromList)
                {
                    if (spawnPointList.Contains(sp))
                    {
                        spawnPointList.Remove(sp);
                    }
                }

                // The returned point and the previous selection are updated together, so the next
                // call can avoid this point.
                previousSelectedSpawnPoint = sp;
            }
            else
            {
                log("Spawn point list count is 0, there are no spawn point list assigned");
            }
        }
        else
        {
            log("Spawn point list is null");
        }

        return sp;


    }

	public static bool useSpawnPoint(SpawnPoint sp, ref SpawnPointsParent spp, bool removeFromList, bool doNotGetPreviousSelectedSpawnPoint)
	{
		bool isUsed = false;

		// Points not in the available list, including ones removed earlier, are rejected, and the
		// previous selection is left unchanged.
		if (spp.availableSpawnPointsList.Contains(sp))
		{
			if (doNotGetPreviousSelectedSpawnPoint)
			{
				if (sp != spp.previousSpawnPointSelected)
				{
					//It is not the previous one used
					if (removeFromList)
					{
						spp.availableSpawnPointsList.Remove(sp);
					}
					spp.previousSpawnPointSelected = sp;
					isUsed = true;
				}
				else
				{
					//It is the same with previous one used, but we want to NONE use that.
					log("Cannot use spawn point: Same with previous selected spawn point");
					isUsed = false;
				}
			}
			else
			{
				if (removeFromList)
				{
					spp.availableSpawnPointsList.Remove(sp);
				}
				spp.previousSpawnPointSelected = sp;
				isUsed = true;
			}

		}
		else
		{
			log("Cannot use spawn point: List do not contain spawn point");
			isUsed = false;
		}

		return isUsed;


	}



    static void log(String info)
    {
        Debug.Log("SpawnPointHelper: " + info);
    }


}
