/// <summary>
/// The ways a game can end, and whether an end counts as a win or a loss.
/// </summary>
public class GameEnds
{
	public enum End
	{
		BY_USER,
		CRASH,
		TIME_IS_UP,
		PARKED,
		DESTINATION_SINGLE_LEVEL_REACHED,
	}

	public enum Condition
	{
		WIN,
		LOSE,
	}
}
