/*
 * Puts the linked scroll view back to its start position every time this object is enabled.
 */
using UnityEngine;

public class UIGrid_Fix : MonoBehaviour {

	public UIScrollView scroolView;
	
	
	void OnEnable () {
		scroolView.ResetPosition ();
	}
}
