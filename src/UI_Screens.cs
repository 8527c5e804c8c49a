/// <summary>
/// The two screens, which UI_MainManager shows one at a time while hiding the other.
/// </summary>
public class UI_Screens
{
	public enum Screen
	{
		MENU,
		GAME_PLAY,
	}
}
