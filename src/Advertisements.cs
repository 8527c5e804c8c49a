/*
 * Unity component that only declares two nested enums, naming an ad network and an ad format.
 */
using UnityEngine;

public class Advertisements : MonoBehaviour
{
	public enum Company
	{
		/// <summary>
		/// Each network has an explicit integer value, while Type counts up from zero by default.
		/// </summary>
		NONE 		 = 0,
		ADMOB 		 = 1,
		REVMOB 		 = 2,
		VUNGLE 		 = 3,
		CHARTBOOST 	 = 4,
		ADCOLONY 	 = 5,
		VIDEO_COMBO  = 6,
	}
	
	public enum Type
	{
		NONE,
		BANNER,
		INTERSTITIAL,
		VIDEO,
		APP_WALL,
	}
}
