/// <summary>
/// The maps and their levels: plays the selected level and records its completion.
/// </summary>
public class LevelManager : GameManager
{
	public enum LevelPlay
	{
		PLAY_SELECTED,
		PLAY_NEXT,
	}

	public delegate void LevelManagerLevelCompleted(Map map, Level level);
	public static event LevelManagerLevelCompleted onCurrentLevelCompleted;

	public LevelCalculator levelCalculator;
	public Map[] mapList;

	public LevelData.Maps mapIDSelected;
	public LevelData.Levels levelIDSelected;
	public LevelPlay levelPlay;

	public Map currentMap;
	public Level currentLevel;

	public override void setUpInitials()
	{
		for (int i = 0; i < mapList.Length; i++)
		{
			mapList[i].setUpInitials();
		}
	}

	/// <summary>
	/// PLAY_NEXT moves the selection to the next level of the map once; the level is then shown and
	/// prepared, and the others hidden.
	/// </summary>
	public void play()
	{
		Map map = getMap(mapIDSelected);

		if (levelPlay == LevelPlay.PLAY_NEXT)
		{
			// On the map's last level getNextLevel returns null, so the selection stays and the
			// same level is played again.
			Level nextLevel = map.getNextLevel(levelIDSelected);
			if (nextLevel != null)
			{
				levelIDSelected = nextLevel.levelID;
			}
			levelPlay = LevelPlay.PLAY_SELECTED;
		}

		currentMap = map;
		// Every level of every map is visited so that only the selected level of the selected map
		// stays active; if none matches, currentLevel keeps what it held before.
		for (int m = 0; m < mapList.Length; m++)
		{
			for (int l = 0; l < mapList[m].levelList.Count; l++)
			{
				Level level = mapList[m].levelList[l];
				bool isCurrent = map == mapList[m] && level.levelID == levelIDSelected;
				if (isCurrent)
				{
					currentLevel = level;
				}
				level.setActiveLevel(isCurrent);
			}
		}

		currentLevel.levelPhysical.prepareForLevelStart();

		log("Playing " + currentMap.mapID.ToString() + " " + currentLevel.levelID.ToString());
	}

	public void completeCurrentLevel()
	{
		Level level = currentLevel;
		// currentLevel goes through a local because calculateLevel takes the level by ref; the
		// stars, cash and score read below come from the level after that call.
		levelCalculator.calculateLevel(currentMap, ref level);

		LevelData levelData = DataCenter.Instance.levelData;
		level.isLevelCompleted = true;
		// Each set call here passes false, and levelData.save runs once after all of them.
		levelData.setLevelCompleted(currentMap.mapID, level.levelID, true, false);
		levelData.setLevelStars(currentMap.mapID, level.levelID, level.levelStars, false);

		// Completing the map's last level unlocks no level and marks the map completed instead.
		Level nextLevel = currentMap.getNextLevel(level.levelID);
		if (nextLevel != null)
		{
			nextLevel.isLevelUnlocked = true;
			levelData.setLevelUnlocked(currentMap.mapID, nextLevel.levelID, true, false);
		}
		else
		{
			levelData.setMapCompleted(currentMap.mapID, true, false);
		}
		levelData.save();

		GameDataObject gameData = DataCenter.Instance.gameData;
		// Cash and score are added to both the current and the total figures; this method does not
		// save gameData.
		gameData.currentMoney += level.levelCash;
		gameData.totalMoney += level.levelCash;
		gameData.currentScore += level.levelScore;
		gameData.totalScore += level.levelScore;

		// refresh recounts completed levels and stars, so the map's figures include this result.
		currentMap.refresh();

		if (onCurrentLevelCompleted != null)
		{
			onCurrentLevelCompleted(currentMap, level);
		}
	}

	public override void reset()
	{
		// Nothing is reset before a level has been played, because currentLevel is still null
		// then.
		if (currentLevel != null)
		{
			currentLevel.reset();
		}
	}

	public Map getMap(LevelData.Maps mapID)
	{
		for (int i = 0; i < mapList.Length; i++)
		{
			if (mapList[i].mapID == mapID)
			{
				return mapList[i];
			}
		}
		return null;
	}

	public Map getMapByIndex(int index)
	{
		// Any index out of range, negative ones included, gives null instead of throwing.
		return index >= 0 && index < mapList.Length ? mapList[index] : null;
	}

	public Map getPreviousMap(LevelData.Maps mapID)
	{
		// The loop starts at 1 because the first map has no previous one; an id at index 0, or one
		// not found, gives null.
		for (int i = 1; i < mapList.Length; i++)
		{
			if (mapList[i].mapID == mapID)
			{
				return mapList[i - 1];
			}
		}
		return null;
	}
}
