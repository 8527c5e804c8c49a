/*
 * Reacts to the player reaching a destination trigger. It bumps the shared reach counter, then
 * takes one of two paths. In single-destination play it raises a static event. In endless play it
 * pays the average reward, spawns the next destination, restarts the countdown and updates the
 * best score.
 */
using UnityEngine;

public class Detector_DestinationReach : Detector
{
    #region Events

    public delegate void Detector_DestinationReachedEventHandler();
    public static event Detector_DestinationReachedEventHandler onDestinationSingleReached;

    #endregion

    #region Collided

    public override void collidedAfterAction(GameObject go)
    {
        // Counted before the type check, so both detector types increment it, and the endless
        // best-score comparison below already includes this reach.
        DataCenter.Instance.gameData.currentDestinationReach++;

        log("Destination reached, type: " + this.detectorType);

        if (this.detectorType == Detectors.DetectorType.DESTINATION_SINGLE)
        {
            if (onDestinationSingleReached != null)
                onDestinationSingleReached();
        }
        else if (this.detectorType == Detectors.DetectorType.DESTINATION_ENDLESS)
        {
            Management.Instance.game.moneyMakerManager.addToCurrentAndTotalMoney(Management.Instance.gamePlay.destinationEndlessManager.averageRewardMoney);
            Management.Instance.gamePlay.destinationEndlessManager.spawnRandomDestination();
            Management.Instance.gamePlay.timeManager.startCountDown(Management.Instance.gamePlay.destinationEndlessManager.averageReachTime);

            if (DataCenter.Instance.gameData.currentDestinationReach > DataCenter.Instance.gameData.bestObjectCollected)
                DataCenter.Instance.gameData.bestObjectCollected = DataCenter.Instance.gameData.currentDestinationReach;
        }
    }

    #endregion

}
