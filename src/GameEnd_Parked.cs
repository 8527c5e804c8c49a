/// <summary>
/// When parking completes, marks the current level complete, then ends the game.
/// </summary>
public class GameEnd_Parked : GameEnd {
	
	//subscriptions
	public override void subscribeEvents() {
		ParkManager.onParkCompleted += parked;
	}
	public override void unsubscribeEvents() {
		ParkManager.onParkCompleted -= parked;
	}
	
	
	public void parked(){
		Management.Instance.game.levelManager.completeCurrentLevel();
		endGame ();
	}
}
