/*
 * Holds the UI managers, the menus and the screens, and decides which of them are visible.
 * setUpInitials sets up the managers, sets up and hides every menu, and sets up every screen.
 * After that, setMenu and setGamePlay each pick one screen and at most one open menu, which is
 * tracked in currentMenu.
 */
using UnityEngine;

/// <summary>
/// The UI: its managers, the menus of the MENU screen and the play parts of the GAME_PLAY screen.
/// </summary>
public class UI_MainManager : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to the last instance awakened, so other code reaches the UI through it.
	/// </summary>
	public static UI_MainManager Instance;

	public UI_NotificationManager uiNotificationManager;
	public UI_PopUpManager uiPopUpManager;
	public UI_GamePlayManager uiGamePlayManager;
	public UI_AppStoreManager uiAppStoreManager;

	public UI_Menu[] uiMenuList;
	public UI_Screen[] uiScreenList;

	public UI_Menu currentMenu;

	void Awake()
	{
		Instance = this;
	}

	public void setUpInitials()
	{
		uiNotificationManager.setUpInitials();
		uiPopUpManager.setUpInitials();
		uiGamePlayManager.setUpInitials();
		uiAppStoreManager.setUpInitials();

		for (int i = 0; i < uiMenuList.Length; i++)
		{
			uiMenuList[i].setUpInitials();
			uiMenuList[i].setActiveMenu(false);
		}

		for (int i = 0; i < uiScreenList.Length; i++)
		{
			uiScreenList[i].setUp();
		}
	}

	/// <summary>
	/// Opens one menu on the MENU screen; the menu open before is closed.
	/// </summary>
	public void setMenu(UI_Menus.Menu menu)
	{
		setScreen(UI_Screens.Screen.MENU);
		closeCurrentMenu();

		// Each opening of HOME is counted through increaseCountNotPersistent.
		if (menu == UI_Menus.Menu.HOME)
		{
			DataCenter.Instance.appAnalyticsData.increaseCountNotPersistent(AppAnalyticsData.CountsNotPersistent.HOME_CLICK);
		}

		for (int i = 0; i < uiMenuList.Length; i++)
		{
			// The loop does not stop at a match, so if two menus share a type, both are shown and
			// currentMenu ends up as the last one.
			if (uiMenuList[i].uiMenuType == menu)
			{
				currentMenu = uiMenuList[i];
				currentMenu.setActiveMenu(true);
			}
		}
	}

	public void setGamePlay(bool fromPause)
	{
		// Closing the menu clears currentMenu, so a later setMenu has nothing left to close.
		closeCurrentMenu();
		setScreen(UI_Screens.Screen.GAME_PLAY);
		uiGamePlayManager.setGamePlay(fromPause);
	}

	public void setGameEnd(GamePlayModes.Mode mode, GameEnd gameEnd)
	{
		// A menu of type GAME_END must exist and be a UI_Menu_GameEnd for the cast below to work.
		setMenu(UI_Menus.Menu.GAME_END);
		((UI_Menu_GameEnd)currentMenu).prepareGameEndUI(mode, gameEnd);
	}

	public void reset()
	{
		uiGamePlayManager.reset();
		uiPopUpManager.closeCurrentPopUp();
	}

	private void closeCurrentMenu()
	{
		if (currentMenu != null)
		{
			currentMenu.setActiveMenu(false);
			currentMenu = null;
		}
	}

	private void setScreen(UI_Screens.Screen screen)
	{
		for (int i = 0; i < uiScreenList.Length; i++)
		{
			uiScreenList[i].setActiveScreen(uiScreenList[i].uiScreenType == screen);
		}
	}
}
