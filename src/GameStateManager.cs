/*
 * Sets Time.timeScale for each game state, records the previous and current state, and notifies
 * onGameStateChanged listeners after every call.
 */
using UnityEngine;

public class GameStateManager : GameManager
{
	public GameStates.State currentState;
	public GameStates.State previousState;

	/// <summary>
	/// Copied from Time.timeScale every frame; writing it changes nothing.
	/// </summary>
	public float timeScaleInfo;

	public delegate void GameStateManagerStateChangedEvent (GameStates.State state);
	public static event GameStateManagerStateChangedEvent onGameStateChanged;

	public void setGameState(GameStates.State state)
	{
		switch (state) {
		case GameStates.State.NONE:
			doNone (state);
			break;
		case GameStates.State.RUN:
			doRun (state);
			break;
		case GameStates.State.PAUSE:
			doPause (state);
			break;
		case GameStates.State.STOP:
			doStop (state);
			break;
		// Any other value, such as WAIT_STOP, sets the time scale to 0 and records NONE as the
		// current state; listeners below still get the value that was passed in.
		default:
			doNone (GameStates.State.NONE);
			break;
		}

		// The null check skips the call when no listener is subscribed.
		if (onGameStateChanged != null) {
			onGameStateChanged.Invoke (state);
		}
	}

	private void Update()
	{
		timeScaleInfo = Time.timeScale;
	}

	private void doNone(GameStates.State state)
	{
		Time.timeScale = 0;
		previousState = currentState;
		doCommons (state);
	}

	private void doRun(GameStates.State state)
	{
		Time.timeScale = 1;
		previousState = currentState;
		doCommons (state);
	}

	private void doPause(GameStates.State state)
	{
		Time.timeScale = 0;
		previousState = currentState;
		doCommons (state);
	}

	private void doStop(GameStates.State state)
	{
		Time.timeScale = 0;
		doCommons (state);
	}

	private void doCommons(GameStates.State state)
	{
		previousState = currentState;
		currentState = state;
		log ("State changed >> " + previousState.ToString() + " to " + currentState.ToString ());
	}
}
