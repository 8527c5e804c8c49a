/*
 * For each contact this detector reports, it adds one crash to the game data and raises the static
 * onObjectCrashed event with the detector's object, the hit object and the contact count. It then
 * opens a timed ignore window, which Update closes.
 */
using UnityEngine;

public class Detector_Crash : Detector {


    public delegate void Detector_CrashEventHandler(GameObject crasher, GameObject crashedObject, int crashCounter);
    public static event Detector_CrashEventHandler onObjectCrashed;

    public bool isIgnoreCrash;
    private float timerIgnoreCrash;
    private float timer;
    public float ignoreTime = 2f; // Timer will be checked in destignation manager, that is the reason this variable is public

    private void Update() {
        if (isIgnoreCrash) {
            timer += Time.deltaTime;
            // With ignoreTime 2, isIgnoreCrash turns false on the first frame where summed
            // deltaTime passes 2 seconds, and timer restarts at 0.
            if (timer > timerIgnoreCrash) {
                isIgnoreCrash = false;

                timer = 0.0f;
            }
        }
    }

    /// <summary>
    /// A crash during an open window resets only its length, not timer, so the window still runs
    /// from its first start.
    /// </summary>
    public void startIgnoreCrash(float timeToIgnore) {
        isIgnoreCrash = true;
        timerIgnoreCrash = timeToIgnore;
    }

    #region FUNCTIONS
    public override void collidedAfterAction(GameObject go) {
        crashed(go);
    }

    public void crashed(GameObject crashedObject) {

        log("Number of crashes: " + collisonCounter);
        //  update crash counter
        DataCenter.Instance.gameData.currentCrash += 1;

        //  Broadcase ti other observers
        broadcast(gameObject, crashedObject);

        //  start crash ignoring by detectors manager
        startIgnoreCrash(ignoreTime);

        log("Ignoring crashed for " + ignoreTime + " seconds");
    }


    void broadcast(GameObject crasher, GameObject crashedObject) {

        if (onObjectCrashed != null) {
            onObjectCrashed(crasher, crashedObject, collisonCounter);

        } else {
            log("Target event is null!");
        }

    }
    #endregion
}
