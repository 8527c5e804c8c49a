/*
 * Groups four enums for detector kinds and collision handling: the action to take, what to match
 * on, and which physics event counts.
 */
using UnityEngine;

public class Detectors : MonoBehaviour {

	public enum DetectorType
	{
		NONE,
		CRASH,
		HARD_CRASH,
		MONEY,
		TAXI,
		QUEST,
		FALL,
		NEAR_MISS,
		PARK,
		DESTINATION_ENDLESS,
		TODAY_MISSION_COLLECT,
		DESTINATION_SINGLE
	}

	public enum CollisionAction
	{
		NONE,
		HIDE_OBJECT,
		ANIMATE_HIDE_OBJECT
	}

	public enum CollisionLevel
	{
		NONE,
		ANY,
		TAG,
		LAYER
	}

	public enum CollisionType
	{
		NONE,
		ANY,
		COLLISION_ENTER,
		TRIGGER_ENTER,
		TRIGGER_EXIT
	}

}
