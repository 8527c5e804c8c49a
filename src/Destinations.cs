/*
 * Holds only a nested enum, DestinationType, listing three destination kinds.
 */
using UnityEngine;

public class Destinations
{

	public enum DestinationType
	{
		SINGLE,

		ENDLESS,

		SPECIFIC_AMAOUNT

	}
		
}
