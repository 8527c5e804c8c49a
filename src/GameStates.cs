/// <summary>
/// Lists the game states; GameStateManager sets Time.timeScale according to which one is chosen.
/// </summary>
public class GameStates
{
	public enum State
	{
		NONE,
		RUN,
		PAUSE,
		STOP,
		WAIT_STOP,
	}
}
