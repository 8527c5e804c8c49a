/*
 * Holds one detector's settings (type, contact kind, matching level, layer mask, tag and action),
 * which DetectorAttachment reads to pick the contacts this detector receives. collided runs the
 * shared steps: log, optionally hide the hit object, count, analytics. It then calls the virtual
 * collidedAfterAction hook, where subclasses add their own reaction. triggerExit is a separate
 * hook for trigger exits.
 */
using UnityEngine;

public class Detector : MonoBehaviour {

    //  Choose all the setting of this detector
    public Detectors.DetectorType detectorType;
    public Detectors.CollisionLevel collisionLevel = Detectors.CollisionLevel.ANY;
    public Detectors.CollisionType collisionType = Detectors.CollisionType.ANY;
    public Detectors.CollisionAction collisionAction;
    public LayerMask detectionLayer;
    public string tagCollisionObject = "CollidableObject";

    //  OPTIONAL - ignoring objects
    public GameObject[] ignoredObjects;

    public int collisonCounter;

    //
    //  Get info about detector state
    //
    public bool isLog = true;


    #region FUNCTIONS
    public void collided(GameObject go) {

        log("Collided to: " + go.gameObject.name);

        //  if hide object
        if (collisionAction == Detectors.CollisionAction.HIDE_OBJECT) {
            go.SetActive(false);
        }

        // Counted before the hook runs, so collidedAfterAction and subclasses already see this
        // contact in the total.
        collisonCounter++;

        //  update analytical data
        DataCenter.Instance.appAnalyticsData.increaseCountDetector(detectorType, false);

        collidedAfterAction(go);
    }

    public virtual void collidedAfterAction(GameObject go) {

    }

    public virtual void triggerExit(GameObject go) {

    }

    public bool isObjectIgnored(GameObject go) {

        return false;

    }


    #endregion

    #region FUNDAMANETALS
    // set all default
    public virtual void reset() {
        // useDetector calls this each time a detector is put into use, so the count starts again
        // from zero.
        collisonCounter = 0;
    }
    #endregion




    #region ETC
    // Log
    protected void log(string info) {
        if (isLog) {
            MasterDebug.log("Detector ( " + detectorType.ToString() + " ): " + info);
        }
    }

    #endregion
}
