/// <summary>
/// One way a game ends; subclasses subscribe to the event that ends it and call endGame.
/// </summary>
public class GameEnd : Loggable
{
	public GameEnds.End gameEndType;
	public GameEnds.Condition gameEndCondition;

	public virtual void subscribeEvents()
	{
	}

	public virtual void unsubscribeEvents()
	{
	}

	public void endGame()
	{
		log("Game end: " + gameEndType.ToString());

		DataCenter.Instance.appAnalyticsData.increaseCountGameEnd(gameEndType, false);

		GamePlayModeManager gamePlayModeManager = Management.Instance.game.gamePlayModeManager;
		gamePlayModeManager.getGamePlayMode(gamePlayModeManager.currentMode).commonSetUp.calculateGameEndings();

		Management.Instance.updateGameEndData();

		Management.Instance.game.gameStartManager.endGame(this);
	}
}
