/// <summary>
/// The menus that UI_MainManager.setMenu can open on the MENU screen.
/// </summary>
public class UI_Menus
{
	public enum Menu
	{
		HOME,
		PLAY_MODE,
		LEVELS_MAP,
		LEVEL,
		GAME_END,
		PAUSE,
		REWARDS,
		HELP,
		STORE,
		GARAGE,
		SETTINGS,
	}
}
