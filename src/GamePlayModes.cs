/// <summary>
/// The play modes; GamePlayModeManager finds a mode's object by matching this value.
/// </summary>
public class GamePlayModes
{
	public enum Mode
	{
		NONE,
		TEST_DRIVE,
		DESTINATION_SINGLE_LEVEL,
	}
}
