/*
 * Holds one park sensor's position tag and its contact flag; Detector_Park sets and clears the
 * flag, and ParkObject counts it.
 */
using UnityEngine;

public class ParkSensor : MonoBehaviour
{
    public enum Sensor
    {
        NONE,
        FRONT_LEFT,
        FRONT_CENTER,
        FRONT_RIGHT,
        BACK_LEFT,
        BACK_CENTER,
        BACK_RIGHT
    }

    public Sensor sensor;
    public bool isColliding;

    #region Special Methods

    public void reset()
    {
        isColliding = false;
    }

    #endregion
}
