/*
 * Money detector subtype whose post-collision action does nothing.
 */
using UnityEngine;

public class Detector_Money : Detector
{
    public override void collidedAfterAction(GameObject go)
    {
       
    }
}
