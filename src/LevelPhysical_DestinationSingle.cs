/*
 * Keeps the destination object hidden until level start, then shows it and moves it to the
 * destination point.
 */
using UnityEngine;

public class LevelPhysical_DestinationSingle : LevelPhysical
{
	public GameObject destinationPoint;
	public GameObject destinationObject;

	public override void setUpInitials()
	{
		destinationObject.SetActive (false);
	}

	public override void prepareForLevelStart()
	{
		destinationObject.SetActive (true);
		positionObject (destinationObject, destinationPoint.transform);
	}
}
