/*
 * Owns one of each data object and runs load, save or the new-game reset over all of them, in the
 * order all() lists. Awake publishes the component as Instance.
 */
using UnityEngine;

/// <summary>
/// Holds one of each data object and loads, saves and resets them together.
/// </summary>
public class DataCenter : MonoBehaviour
{
	public static DataCenter Instance;

	public GameDataObject gameData = new GameDataObject();
	public PlayerData playerData = new PlayerData();
	public SettingsData settingData = new SettingsData();
	public StoreData storeData = new StoreData();
	public RewardData rewardData = new RewardData();
	public TodayMissionData todayMissionData = new TodayMissionData();
	public AppAnalyticsData appAnalyticsData = new AppAnalyticsData();
	public LevelData levelData = new LevelData();
	public CarData carData = new CarData();
	public SocialData socialData = new SocialData();
	public PromoData promoData = new PromoData();
	public QuestData questData = new QuestData();

	void Awake()
	{
		Instance = this;
	}

	private DataObject[] all()
	{
		// A data field left out of this array is skipped by load, save and reset.
		return new DataObject[] { gameData, playerData, settingData, storeData, rewardData, todayMissionData, appAnalyticsData, levelData, carData, socialData, promoData, questData };
	}

	public void load()
	{
		foreach (DataObject dataObject in all())
		{
			dataObject.load();
		}
	}

	public void save()
	{
		foreach (DataObject dataObject in all())
		{
			dataObject.save();
		}
	}

	public void resetForNewGame()
	{
		foreach (DataObject dataObject in all())
		{
			dataObject.resetForNewGame();
		}
	}

	/// <summary>
	/// This method does not touch the loaded objects themselves; only when loadAfterDelete is set
	/// are they loaded again, after the database is deleted.
	/// </summary>
	public void deleteDatabase(bool loadAfterDelete)
	{
		DB.deleteDatabase();
		if (loadAfterDelete)
		{
			load();
		}
	}
}
