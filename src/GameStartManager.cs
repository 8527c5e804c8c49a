/*
 * Drives a game session through start, restart, pause, stop and end, pairing each step with a
 * state change in gameStateManager and with resets of managers, data and UI.
 */
using UnityEngine;

public class GameStartManager : GameManager
{
	public GameStateManager gameStateManager;

	public void startGame(GamePlayModes.Mode modeType)
	{

		// Stopping first resets all managers and sets STOP, so a new game does not inherit the
		// previous session's state; the RUN state then sets the time scale to 1 before the mode's
		// post-start setup runs.
		stopGame ();
		DataCenter.Instance.resetForNewGame ();
		Management.Instance.game.gamePlayModeManager.setUpGamePlayMode (modeType);

		UI_MainManager.Instance.setGamePlay (false);

		gameStateManager.setGameState (GameStates.State.RUN);

		Management.Instance.game.gamePlayModeManager.getGamePlayMode (Management.Instance.game.gamePlayModeManager.currentMode).setUpAfterTimeScaleToOne ();

		log ("-- GAME STARTED: " + modeType.ToString ());
	}

	public void restartGame()
	{
		startGame (Management.Instance.game.gamePlayModeManager.lastPlayedMode);
		log ("-- GAME RE-STARTED: " + Management.Instance.game.gamePlayModeManager.currentMode.ToString ());
	}

	public void pauseGame(bool pause)
	{
		if (pause) {
			gameStateManager.setGameState (GameStates.State.PAUSE);
		}
		else
		{
			UI_MainManager.Instance.setGamePlay (true);
			gameStateManager.setGameState (GameStates.State.RUN);
		}
		Management.Instance.gamePlay.pauseGamePlayManagers (pause);


		log ("-- GAME PAUSE: " + pause.ToString());
	}

	public void stopGame()
	{
		gameStateManager.setGameState (GameStates.State.STOP);
		Management.Instance.resetAllManagers ();

		log ("-- GAME STOPPED / RESET");
	}

	public void endGame(GameEnd gameEnd)
	{
		// The result screen is shown before stopGame resets the managers, and the data is saved
		// only after that reset.
		gameStateManager.setGameState (GameStates.State.STOP);

		//Reset the some of the stuff
		UI_MainManager.Instance.reset ();
		//Show result
		UI_MainManager.Instance.setGameEnd (Management.Instance.game.gamePlayModeManager.currentMode, gameEnd);

		stopGame ();
		DataCenter.Instance.save ();

		log ("-- GAME FULLY ENDED");
	}

	public void setGameState(GameStates.State state)
	{
		gameStateManager.setGameState (state);
	}

}
