/*
 * Holds one level's saved state and last results, and shows or hides its physical part.
 * setUpInitials reads the unlocked, completed and stars values for the given map and hides the
 * physical part. setActiveLevel toggles that part, and reset clears the per-play results. Each
 * step ends in a virtual hook that subclasses can fill.
 */
using UnityEngine;

/// <summary>
/// One level of a map: its saved progress, its results and its physical part in the world.
/// </summary>
public class Level : MonoBehaviour
{
	public LevelData.Levels levelID;
	public int levelNumber;

	public float levelTime;
	public float levelTimeLeftPercentage;
	public int levelScore;
	public int levelCash;
	public int levelStars;

	public bool isLevelUnlocked;
	public bool isLevelCompleted;

	public LevelPhysical levelPhysical;

	public void setUpInitials(LevelData.Maps mapID)
	{
		isLevelUnlocked = DataCenter.Instance.levelData.getLevelUnclocked(mapID, levelID);
		isLevelCompleted = DataCenter.Instance.levelData.getLevelCompleted(mapID, levelID);
		levelStars = DataCenter.Instance.levelData.getLevelStars(mapID, levelID);

		levelPhysical.setUpInitials();
		levelPhysical.gameObject.SetActive(false);

		setUpInitialsContinue();
	}

	public void setActiveLevel(bool active)
	{
		levelPhysical.gameObject.SetActive(active);

		setActiveLevelContinue(active);
	}

	public void reset()
	{
		// levelTime and levelStars are left alone, so the stars loaded from the save survive a
		// reset.
		levelTimeLeftPercentage = 0;
		levelScore = 0;
		levelCash = 0;

		resetContinue();
	}

	public virtual void setUpInitialsContinue()
	{
	}

	public virtual void setActiveLevelContinue(bool active)
	{
	}

	public virtual void resetContinue()
	{
	}
}
