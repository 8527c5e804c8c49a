/// <summary>
/// The modes of the scene; sets up the one a game starts with and counts each start.
/// </summary>
public class GamePlayModeManager : GameManager
{
	public GamePlayMode[] gamePlayModeList;

	public GamePlayModes.Mode currentMode;
	public GamePlayModes.Mode lastPlayedMode;

	public void setUpGamePlayMode(GamePlayModes.Mode mode)
	{
		currentMode = mode;
		lastPlayedMode = mode;

		DataCenter.Instance.appAnalyticsData.increaseCountGamePlayMode(mode, false);

		getGamePlayMode(mode).setUp();
	}

	public GamePlayMode getGamePlayMode(GamePlayModes.Mode mode)
	{
		for (int i = 0; i < gamePlayModeList.Length; i++)
		{
			if (gamePlayModeList[i].mode == mode)
			{
				return gamePlayModeList[i];
			}
		}

		log("NULL game play mode: " + mode.ToString() + ". Please check game play mode list");
		return null;
	}
}
