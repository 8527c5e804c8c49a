using UnityEngine;

/// <summary>
/// The part of a level that stands in the world: where the player's car starts, and what the level
/// places.
/// </summary>
public class LevelPhysical : MonoBehaviour
{
	public Transform startPoint;

	public virtual void setUpInitials()
	{
	}

	public virtual void prepareForLevelStart()
	{
	}

	protected void positionObject(GameObject go, Transform point)
	{
		go.transform.position = point.position;
		go.transform.rotation = point.rotation;
	}
}
