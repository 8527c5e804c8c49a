/*
 * Builds progress text as "current/target"; for example, 3 and 10 give "3/10".
 */
using UnityEngine;

public class RewardHelper : MonoBehaviour {
	
	public static string getValueDescription (int progressingNumber, int target) {
		return (""+progressingNumber+"/"+target);
	}

}
