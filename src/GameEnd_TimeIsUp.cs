/// <summary>
/// Ends the game when the countdown completes, listening through a static event while subscribed.
/// </summary>
public class GameEnd_TimeIsUp: GameEnd{

	//subscriptions
	public override void subscribeEvents() {
		TimeManager.onCountDownCompleted += timeIsUp;
	}
	public override void unsubscribeEvents() {
		TimeManager.onCountDownCompleted -= timeIsUp;
	}

	public void timeIsUp(){
		endGame();
	}
}
