/*
 * Tracks whether a spawn location is claimed and which object occupies it; reset clears both.
 */
using UnityEngine;

public class SpawnPoint : MonoBehaviour
{
    public bool isSpawnPointClaimed;
    public GameObject gameObjectAtSpawnPoint;

    public void reset()
    {
        isSpawnPointClaimed = false;
        gameObjectAtSpawnPoint = null;
    }
}
