/*
 * Holds per-object near-miss and crash flags and has no logic.
 */
using UnityEngine;

public class Crashable : MonoBehaviour {
	public bool isNearMissAvailable;
	public bool isCrashAvailable;
	
	public bool isCrashed;
}
