using UnityEngine;
using System.Collections.Generic;

//  Attach this component to game object upon which detector are placed
public class DetectorAttachment : MonoBehaviour {

    #region FLAGS
    /// <summary>
    /// Events are handled only while isActive is true; setUp does not set it.
    /// </summary>
    public bool isSetUp = false;
    //  Activeness of detecton objects
    public bool isActive = false;
    #endregion

    #region OBJECTS
    //  Active detector list
    public List<Detector> activeDetectorsList;
    //  Paused detector list
    public List<Detector> pausedDetectorsList;
    #endregion

    #region FUNCTIONS

    /// <summary>
    /// Physical collision. Handles detectors set to COLLISION_ENTER or ANY, passing them to collided.
    /// </summary>
    void OnCollisionEnter(Collision collision) {

        if (isActive) {

            for (int i = 0; i < activeDetectorsList.Count; i++) {

                if (((activeDetectorsList[i].collisionType == Detectors.CollisionType.COLLISION_ENTER) || (activeDetectorsList[i].collisionType == Detectors.CollisionType.ANY)) && !pausedDetectorsList.Contains(activeDetectorsList[i])) {


                    if (!activeDetectorsList[i].isObjectIgnored(collision.gameObject)) {


                        if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.ANY) {


                            // Layer check: the object's layer bit is one of the mask's layers.
                            if (collision.gameObject.tag == activeDetectorsList[i].tagCollisionObject || ((1 << collision.gameObject.layer) & activeDetectorsList[i].detectionLayer) != 0) {

                                activeDetectorsList[i].collided(collision.gameObject);

                            }
                        } else if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.LAYER) {
                            if (((1 << collision.gameObject.layer) & activeDetectorsList[i].detectionLayer) != 0) {

                                activeDetectorsList[i].collided(collision.gameObject);

                            }

                        } else if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.TAG) {

                            if (collision.gameObject.tag == activeDetectorsList[i].tagCollisionObject) {

                                activeDetectorsList[i].collided(collision.gameObject);

                            }

                        }

                    }

                }
            }

        }

    }


    /// <summary>
    /// Trigger entry uses detectors of type TRIGGER_ENTER or ANY.
    /// </summary>
    void OnTriggerEnter(Collider collision) {
        if (isActive) {

            for (int i = 0; i < activeDetectorsList.Count; i++) {

                if (((activeDetectorsList[i].collisionType == Detectors.CollisionType.TRIGGER_ENTER) || (activeDetectorsList[i].collisionType == Detectors.CollisionType.ANY)) && !pausedDetectorsList.Contains(activeDetectorsList[i])) {


                    if (!activeDetectorsList[i].isObjectIgnored(collision.gameObject)) {


                        if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.ANY) {


                            if (collision.gameObject.tag == activeDetectorsList[i].tagCollisionObject || ((1 << collision.gameObject.layer) & activeDetectorsList[i].detectionLayer) != 0) {

                                activeDetectorsList[i].collided(collision.gameObject);

                            }
                        } else if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.LAYER) {
                            if (((1 << collision.gameObject.layer) & activeDetectorsList[i].detectionLayer) != 0) {

                                activeDetectorsList[i].collided(collision.gameObject);

                            }

                        } else if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.TAG) {

                            if (collision.gameObject.tag == activeDetectorsList[i].tagCollisionObject) {

                                activeDetectorsList[i].collided(collision.gameObject);

                            }

                        }

                    }

                }

            }

        }

    }

    /// <summary>
    /// Trigger exit uses detectors of type TRIGGER_EXIT or ANY and calls triggerExit, not
    /// collided.
    /// </summary>
    void OnTriggerExit(Collider collision) {

        if (isActive) {

            for (int i = 0; i < activeDetectorsList.Count; i++) {

                if (((activeDetectorsList[i].collisionType == Detectors.CollisionType.TRIGGER_EXIT) || (activeDetectorsList[i].collisionType == Detectors.CollisionType.ANY)) && !pausedDetectorsList.Contains(activeDetectorsList[i])) {


                    if (!activeDetectorsList[i].isObjectIgnored(collision.gameObject)) {


                        if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.ANY) {


                            if (collision.gameObject.tag == activeDetectorsList[i].tagCollisionObject || ((1 << collision.gameObject.layer) & activeDetectorsList[i].detectionLayer) != 0) {

                                activeDetectorsList[i].triggerExit(collision.gameObject);

                            }
                        } else if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.LAYER) {
                            if (((1 << collision.gameObject.layer) & activeDetectorsList[i].detectionLayer) != 0) {

                                activeDetectorsList[i].triggerExit(collision.gameObject);

                            }

                        } else if (activeDetectorsList[i].collisionLevel == Detectors.CollisionLevel.TAG) {

                            if (collision.gameObject.tag == activeDetectorsList[i].tagCollisionObject) {

                                activeDetectorsList[i].triggerExit(collision.gameObject);

                            }

                        }

                    }

                }

            }
        }

    }

    void Start() {
    }
    #endregion

    #region SET UP

    /// <summary>
    /// Runs only once; later calls keep the existing lists. It must run before useDetector or
    /// pauseDetector.
    /// </summary>
    public void setUp() {
        if (!isSetUp) {

            activeDetectorsList = new List<Detector>();

            pausedDetectorsList = new List<Detector>();

            isSetUp = true;
        }
    }

    #endregion


    #region METHODS
    /// <summary>
    /// Activates and resets the detector; a detector added twice appears only once.
    /// </summary>
    public void useDetector(Detector detector) {
        //  acrivate this detector
        setActiveDetector(detector, true);

        //  Return detector to default setting
        detector.reset();

        //  Add it to active detector list
        if (!activeDetectorsList.Contains(detector)) {
            activeDetectorsList.Add(detector);
        }
    }
    /// <summary>
    /// pauseDetector
    /// </summary>
    /// <param name="detectorType">target detector</param>
    /// <param name="pause">true - (pause), false - (resume)</param>
    public void pauseDetector(Detectors.DetectorType detectorType, bool pause) {

        // Pausing takes the first running detector of the type, resuming the first paused one, so
        // repeated calls reach each detector of the same type in turn.
        Detector detector = pause ? getDetectorFromActiveList(detectorType) : getDetectorFromPausedList(detectorType);

        // Null when no detector of the type is running (pause) or paused (resume); Contains is then
        // false and nothing happens.
        if (activeDetectorsList.Contains(detector)) {

            if (pause) {
                // Pausing turns off the detector object but keeps it in the active list; the
                // collision handlers skip it while it is in the paused list.
                detector.gameObject.SetActive(false);

                if (!pausedDetectorsList.Contains(detector)) {
                    pausedDetectorsList.Add(detector);
                }

            } else {
                detector.gameObject.SetActive(true);

                if (pausedDetectorsList.Contains(detector)) {
                    pausedDetectorsList.Remove(detector);
                }

            }

        }
    }

    //  This is set depending on state of the gameplay, isPlaying
    public void pauseDetectors(bool pause) {

        // Goes over the active list by index; pauseDetector does not change that list, so the loop
        // is not disturbed.
        for (int i = 0; i < activeDetectorsList.Count; i++) {
            pauseDetector(activeDetectorsList[i].detectorType, pause);
        }

    }
    #endregion



    #region UTIL

    void setActiveDetector(Detector detector, bool active) {
        detector.gameObject.SetActive(active);

    }

    /*
    *   Chnaging detector's tag during game is not allowed
    * */

    Detector getDetectorFromActiveList(Detectors.DetectorType detectorType) {

        Detector d = null;

        //  find the running detector with detector type in active detector list 
        for (int i = 0; i < activeDetectorsList.Count; i++) {
            if (activeDetectorsList[i].detectorType == detectorType && !pausedDetectorsList.Contains(activeDetectorsList[i])) {

                d = activeDetectorsList[i];
                break;

            }
        }

        if (d == null) {
            log("NULL detector: " + detectorType.ToString() + ". Please set detector, and check all other detectors");
        }

        return d;

    }

    Detector getDetectorFromPausedList(Detectors.DetectorType detectorType) {

        Detector d = null;

        //  find the detector with detector type in paused detector list 
        for (int i = 0; i < pausedDetectorsList.Count; i++) {
            if (pausedDetectorsList[i].detectorType == detectorType) {

                d = pausedDetectorsList[i];
                break;

            }
        }

        if (d == null) {
            log("NULL detector: " + detectorType.ToString() + ". Please set detector, and check all other detectors");
        }

        return d;

    }

    #endregion

    #region FUNDAMENTALS
    /// <summary>
    /// Clears the lists but does not deactivate the detector objects, which stay as they were.
    /// </summary>
    public void reset() {
        isActive = false;
        activeDetectorsList.Clear();
        pausedDetectorsList.Clear();

    }
    #endregion

    #region ETC
    //  Log
    void log(string info) {
        MasterDebug.log("DetectorAttachment: " + info);
    }


    #endregion

}
