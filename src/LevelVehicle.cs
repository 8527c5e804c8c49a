using UnityEngine;

/// <summary>
/// A parked car of a level.
/// </summary>
public class LevelVehicle : MonoBehaviour
{
	public void randomizeColors()
	{
		GetComponent<Renderer>().material.color = new Color(Random.Range(0f, 1f), Random.Range(0f, 1f), Random.Range(0f, 1f), 1f);
	}
}
