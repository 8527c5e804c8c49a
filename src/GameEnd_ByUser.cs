/*
 * Ends the game when any listed button is clicked, attaching the same click handler to each
 * button's event listener.
 */
using UnityEngine;

public class GameEnd_ByUser : GameEnd {

	public UIButton[] buttonsThatEndingGameList;

	//subscriptions
	public override void subscribeEvents() {
		for (int i = 0; i<buttonsThatEndingGameList.Length; i++) {
			UIEventListener.Get(buttonsThatEndingGameList [i].gameObject).onClick += endGameManually;
		}
	}
	/// <summary>
	/// Removes exactly the handler that subscribeEvents added, so clicks stop ending the game.
	/// </summary>
	public override void unsubscribeEvents() {
		for (int i = 0; i<buttonsThatEndingGameList.Length; i++) {
			UIEventListener.Get(buttonsThatEndingGameList [i].gameObject).onClick -= endGameManually;
		}
	}
	public void endGameManually (GameObject sender){
		endGame ();
	}
}
