/*
 * Holds the park level's scene points, collects the LevelVehicle components under vehiclesParent
 * during setup, and hides the test cube when the level starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelPhysical_Park : LevelPhysical
{
	public Transform parkObjectPoint;
	public Transform parkObjectTestCube;

	public GameObject vehiclesParent;
	public List <LevelVehicle> levelVehicleList;

	public override void setUpInitials()
	{
		fetchAndSetOjects ();

	}

	private void fetchAndSetOjects()
	{
		//Loop through and find the level vehicles
		levelVehicleList = new List <LevelVehicle> ();
		for (int x = 0; x < vehiclesParent.transform.childCount; x++)
		{
			// Only direct children are checked, and children without a LevelVehicle component are
			// skipped.
			LevelVehicle levelVehicle = vehiclesParent.transform.GetChild (x).GetComponent<LevelVehicle> ();
			if (levelVehicle != null)
			{
				levelVehicleList.Add (levelVehicle);
			}

		}
	}

	public override void prepareForLevelStart()
	{
		parkObjectTestCube.gameObject.SetActive (false);
	}

	private void randomizeLevelVehicleColors()
	{
		// Works on the list built by fetchAndSetOjects.
		for (int x = 0; x < this.levelVehicleList.Count; x++)
		{
			this.levelVehicleList [x].randomizeColors ();
		}
	}
}
