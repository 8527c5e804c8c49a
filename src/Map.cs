/*
 * Builds a map's level list from the Level components on its direct children and sets each level
 * up with this map's id. refresh then derives the map screen's figures from the levels' own state
 * and the saved unlock flag. getNextLevel follows the child order.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A map with its levels (its Level children) and the figures the map screen shows.
/// </summary>
public class Map : MonoBehaviour
{
	public LevelData.Maps mapID;
	public int mapNumber;
	public string mapName;
	public string spriteMap;

	public List<Level> levelList;

	public int levelCount;
	public int levelCountCompleted;
	public int starsEarned;
	public float progress;
	public bool isMapUnlocked;

	public void setUpInitials()
	{
		levelList = new List<Level>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Level level = transform.GetChild(i).GetComponent<Level>();
			if (level != null)
			{
				level.setUpInitials(mapID);
				levelList.Add(level);
			}
		}

		refresh();
	}

	public void refresh()
	{
		isMapUnlocked = DataCenter.Instance.levelData.getMapUnlocked(mapID);

		levelCount = levelList.Count;
		levelCountCompleted = 0;
		starsEarned = 0;
		for (int i = 0; i < levelList.Count; i++)
		{
			if (levelList[i].isLevelCompleted)
			{
				levelCountCompleted++;
			}
			starsEarned += levelList[i].levelStars;
		}

		// For example, 3 of 4 levels completed gives 0.75; a map with no levels gives 0 instead of
		// dividing by zero.
		progress = levelCount > 0 ? (float)levelCountCompleted / levelCount : 0f;
	}

	public Level getNextLevel(LevelData.Levels levelID)
	{
		// The loop stops before the last level, so both the last level and an unknown id give
		// null.
		for (int i = 0; i < levelList.Count - 1; i++)
		{
			if (levelList[i].levelID == levelID)
			{
				return levelList[i + 1];
			}
		}
		return null;
	}
}
