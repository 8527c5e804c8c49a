using UnityEngine;

/// <summary>
/// The start: loads the saved data, sets up the game managers, the play managers and the UI, then
/// opens HOME with the game stopped.
/// </summary>
public class Management : MonoBehaviour
{
	public static Management Instance;

	public ManagementGame game;
	public ManagementGamePlay gamePlay;

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		DataCenter.Instance.load();

		game.setUpInitials();
		gamePlay.setUpInitials();
		UI_MainManager.Instance.setUpInitials();

		DataCenter.Instance.appAnalyticsData.increaseCountUniversal(AppAnalyticsData.CountsUniversal.APP_OPEN, true);

		game.gameStartManager.stopGame();
		UI_MainManager.Instance.setMenu(UI_Menus.Menu.HOME);
	}

	public void resetAllManagers()
	{
		game.resetManagers();
		gamePlay.resetManagers();
	}

	public void updateGameEndData()
	{
		game.updateGameEndData();
		gamePlay.updateGameEndData();
	}

	void OnApplicationQuit()
	{
		DataCenter.Instance.save();
	}
}
