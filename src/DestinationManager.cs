using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Places the destination object at a point in the level and works out the time limit and cash
/// reward for reaching it.
/// </summary>
public class DestinationManager : GamePlayManager {


    #region VARIABLES  
    // Width between destinations

    // SET THIS
    // Option s that can be customized

    [Range(0, 10)]
    public int destinationDistantPrefence = 0;


    /// <summary>
    /// Set by calculateSettings; with timerFactor 1, a 200 unit distance gives 20 seconds.
    /// </summary>
    public float averageReachTime;

    public int averageRewardMoney;

    // For better unlading playr

    [Range(0, 10)]
    public float timerFactor = 1;

    [Range(0, 10)]
    public int rewardMoneyFactor = 1;
    /// <summary>
    /// Multiplied with rewardMoneyFactor and the distance ratio into the reward.
    /// </summary>
    public int rewardMoneyFactor2 = 1000;


    #region VARIABLES OBJECTS

    public List<GameObject> destinationPoints;

    //  For customzing destinations. You just set ypur current car object before play
    public GameObject destinationObject;

    public GameObject newDestinationPoint;

    public GameObject previousDestinationPoint;

    public float distanceToDestination;
    /// <summary>
    /// Set only in getSpawnPoint when the preference is not 0; otherwise the reward uses the last
    /// value, or 0.
    /// </summary>
    public float distanceToDestinationFarest;

    public float distanceRange;

    public GameObject farestDestinationPoint;

    public List<GameObject> destinationPointsInRange;

    #endregion
    #endregion


    #region FUNCTIONS
    public override void setUpInitials() {

        //  Disable destination object as default
        destinationObject.SetActive(false);

        //  make sure to create new list
        destinationPoints = new List<GameObject>();

        // Kept as one list and cleared on each search to avoid new lists on every spawn.
        destinationPointsInRange = new List<GameObject>();

    }

    //  Upon level isntantiated, invoke this method
    public void setDestinationPoints(GameObject destinationPointsParent) {

        // Replaces the points of any earlier level; call it each time a level is loaded, before
        // spawning.
        destinationPoints = new List<GameObject>();

        for (int i = 0; i < destinationPointsParent.transform.childCount; i++) {
            destinationPoints.Add(destinationPointsParent.transform.GetChild(i).gameObject);

        }

    }

    public void spawnRandomDestination() {

        // With no points there is nothing to spawn; only a warning is logged.
        if (destinationPoints.Count > 0) {
            //  set point based on custom distant prefence  
            newDestinationPoint = getSpawnPoint(destinationDistantPrefence);

            //  if new destination point is available, spawn the destination object
            if (newDestinationPoint != null) {

                //  make sure that this point is not same as previous one, unless it is the only one
                if (previousDestinationPoint != newDestinationPoint || destinationPoints.Count == 1) {

                    destinationObject.SetActive(true);

                    destinationObject.transform.position = new Vector3(newDestinationPoint.transform.position.x, newDestinationPoint.transform.position.y, newDestinationPoint.transform.position.z);

                    calculateSettings();

                } else {
                    // Repeats until a point other than the previous one comes up.
                    spawnRandomDestination();
                }

                // Saved after the recursive call returns, so the value ends up as the point just
                // placed.
                previousDestinationPoint = newDestinationPoint;

            } else {
                log("WARNING!: Cannot find any destination point to reach");
            }

        } else {
            log("WARNING!: There are no destination points set");
        }


    }

    /// <summary>
    /// Places the destination at a given point, still only when level points are set;
    /// previousDestinationPoint is left unchanged.
    /// </summary>
    public void spawnDestination(Transform spawnPoint) {
        if (destinationPoints.Count > 0) {

            newDestinationPoint = spawnPoint.gameObject;

            destinationObject.SetActive(true);

            destinationObject.transform.position = new Vector3(spawnPoint.transform.position.x, spawnPoint.transform.position.y, spawnPoint.transform.position.z);

            calculateSettings();

        }


    }

    /// <summary>
    /// Needs a selected vehicle; time and reward are measured from its current position.
    /// </summary>
    void calculateSettings() {

        //
        //  Get time to arrive destination point
        //

        // Calculate distance between point and car
        distanceToDestination = Vector3.Distance(Management.Instance.game.vehicleManagerAdapter.selectedVehicle.transform.position, newDestinationPoint.transform.position);

        // With timerFactor 1 this is one second per 10 units of distance.
        averageReachTime = distanceToDestination / 10 * timerFactor;


        //
        //  Get finial reward money in cash
        //

        averageRewardMoney = (int)(distanceToDestinationFarest / (distanceToDestinationFarest - distanceToDestination)) * rewardMoneyFactor2 * rewardMoneyFactor;

        // A ratio below 1, for example when the farthest distance is 0, becomes 0 and falls back
        // to a fixed 5000.
        if (averageRewardMoney <= 0) {
            averageRewardMoney = 5000; // 5 000 only
        }

        //  if double cash is active x2
        if (Management.Instance.game.storeManager.getStoreItemClassic(StoreData.Classic.DOUBLE_CASH).isBought) {
            // Doubling comes after the fallback, so the minimum doubled is 10000.
            averageRewardMoney *= 2;
        }


    }

    /// <summary>
    /// Preference 0 picks any point. Otherwise the range is preference tenths of the farthest
    /// distance, and one point inside it is picked at random.
    /// </summary>
    GameObject getSpawnPoint(float destinationDistantPrefenceSetting) {

        GameObject go = null;

        //  if option is none, select random destination position
        //  if none, select random destination point to reach
        if (destinationDistantPrefenceSetting == 0) {

            log("Finding random destination point");

            // Int Random.Range excludes the upper bound, so the index stays within the list.
            int index = Random.Range(0, destinationPoints.Count);

            go = destinationPoints[index];
        }
        //  set point based on custom distant prefence
        else {

            log("Finding destination point on prefence: " + destinationDistantPrefenceSetting);

            //
            //  find farest destination point
            //
            farestDestinationPoint = null;

            // Distances of 0 never set a farthest point, so farestDestinationPoint can stay null.
            float tempDistance = 0.0f;

            distanceToDestinationFarest = 0.0f;

            for (int i = 0; i < destinationPoints.Count; i++) {

                tempDistance = Vector3.Distance(Management.Instance.game.vehicleManagerAdapter.selectedVehicle.transform.position, destinationPoints[i].transform.position);

                if (tempDistance > distanceToDestinationFarest) {
                    distanceToDestinationFarest = tempDistance;
                    farestDestinationPoint = destinationPoints[i];
                }

            }

            // Example: farthest 300 gives 30, and preference 4 gives a range of 120.
            float rangeInternal = distanceToDestinationFarest / 10;

            log("rangeInternal: " + rangeInternal);


            //
            //  find range of area based on prefence setting
            //
            distanceRange = rangeInternal * destinationDistantPrefenceSetting;

            log("distanceRange: " + distanceRange);

            //
            //  Find destination point in range
            //
            destinationPointsInRange.Clear();
            for (int i = 0; i < destinationPoints.Count; i++) {


                tempDistance = Vector3.Distance(Management.Instance.game.vehicleManagerAdapter.selectedVehicle.transform.position, destinationPoints[i].transform.position);

                // Strictly less than, so preference 10 leaves out the farthest point.
                if (tempDistance < distanceRange) {
                    destinationPointsInRange.Add(destinationPoints[i].gameObject);
                }

            }

            if (destinationPointsInRange.Count > 0) {
                //  Find random destination point from the range
                int index = Random.Range(0, destinationPointsInRange.Count);
                go = destinationPointsInRange[index];

                if (go == previousDestinationPoint) {
                    log("Found destination point same with previous, forcing random...");
                    // Redraws from all points and may give the previous point again;
                    // spawnRandomDestination then retries.
                    index = Random.Range(0, destinationPoints.Count);
                    go = destinationPoints[index];
                }

            } else {
                log("No destination point on prefence");
                log("Random destination point will be set...");

                // Falls back to any point when none lie within range.
                int index = Random.Range(0, destinationPoints.Count);
                go = destinationPoints[index];
            }


        }

        return go;
    }

    /// <summary>
    /// Hides the destination only; previousDestinationPoint and the point lists are kept.
    /// </summary>
    public override void reset() {
        destinationObject.SetActive(false);
    }

    #endregion


    #region UTIL
    public static float getDistance(GameObject A, GameObject B) {
        return Vector3.Distance(A.transform.position, B.transform.position);
    }
    #endregion


}
