/*
 * Forwards the UI OnClick message to btnClick, an empty virtual hook for subclasses to override.
 */
using UnityEngine;

public class ButtonManuel : MonoBehaviour {
	
	private void OnClick() {
		btnClick ();

	}
	public virtual void  btnClick() {
		
	}


}
