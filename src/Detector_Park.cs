/*
 * Marks a park sensor as colliding when its object enters this detector and clears the flag on
 * exit; ParkObject counts these flags each frame.
 */
using UnityEngine;

public class Detector_Park : Detector
{
    public override void collidedAfterAction(GameObject go)
    {
        ParkSensor parkSensor = go.gameObject.GetComponent<ParkSensor>();

        // Objects without a ParkSensor component are ignored.
        if (parkSensor != null)
        {
            parkSensor.isColliding = true;

            log("Collided park sensor: " + parkSensor.sensor);
        }
    }

    public override void triggerExit(GameObject go)
    {
        ParkSensor parkSensor = go.gameObject.GetComponent<ParkSensor>();

        if (parkSensor != null)
        {
            parkSensor.isColliding = false;
            log("Collision EXIT park sensor: " + parkSensor.sensor);
        }
    }
}
