/*
 * Enum of distribution targets: UNIVERSAL plus four named app stores.
 */
using UnityEngine;

public class Stores
{
	public enum Store
	{
		UNIVERSAL, 
		APP_STORE, 
		GOOGLE_PLAY, 
		AMAZON_APPS,
		WINDOWS_STORE
	}
}
