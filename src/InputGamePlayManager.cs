/*
 * GamePlayManager subclass with no members of its own; it inherits the interval-driven update
 * loop.
 */
using UnityEngine;

public class InputGamePlayManager : GamePlayManager
{
	public InputGamePlayManager ()
	{

	}
}
