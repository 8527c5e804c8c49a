/// <summary>
/// A reward paid when a count reaches its target; a multi-use reward then moves on to a new target.
/// </summary>
public abstract class Reward : ManagerItem
{
	public RewardData.Reward reward;
	public ItemUse.Use use;

	public string headline = "Reward";
	public string describtion = "Reward description";
	public int rewardMoney;
	public string rewardString = string.Empty;

	public int divisable = 10;
	public int rewardTargetIncrease;
	public int rewardTarget;
	/// <summary>
	/// rewardTarget is the count to reach, and rewardOldTarget holds the target that was reached
	/// last; both are saved with the reward.
	/// </summary>
	public int rewardOldTarget;

	public string valueDescription = string.Empty;
	public float pBarValue;
	public bool isUsed;

	public void setUpFromDatabase()
	{
		isUsed = DataCenter.Instance.rewardData.getRewardCondition(reward);
		rewardTarget = DataCenter.Instance.rewardData.getRewardNewTarget(reward);
		rewardOldTarget = DataCenter.Instance.rewardData.getRewardOldTarget(reward);
	}

	/// <summary>
	/// Targets are calculated once, on the first launch; later launches keep the saved ones.
	/// </summary>
	public void setUpInitials()
	{
		// Targets are calculated with win false and saved only while the saved flag says they have
		// not been calculated yet; otherwise rewardTarget keeps what it already holds.
		if (!DataCenter.Instance.rewardData.isRewardsFirstTimeCalculated)
		{
			calculateTarget(false);
			saveTargets();
		}

		refreshData(false);
	}

	public void check()
	{
		// A single-use reward that has been won is skipped without checking or refreshing its
		// data.
		if (use == ItemUse.Use.SINGLE_USE && isUsed)
		{
			return;
		}

		checkContinue();
		refreshData(false);
	}

	protected void win()
	{
		giveReward();

		// A single-use reward is marked used. A multi-use one keeps the reached target as its old
		// target before calculateTarget(true) sets the next one.
		if (use == ItemUse.Use.SINGLE_USE)
		{
			isUsed = true;
			DataCenter.Instance.rewardData.setRewardCondition(reward, true, false);
		}
		else
		{
			rewardOldTarget = rewardTarget;
			calculateTarget(true);
		}
		// Targets are written for both kinds of reward, and DataCenter.save runs once after the
		// set calls, which pass false.
		saveTargets();
		DataCenter.Instance.save();

		log("Reward won: " + reward.ToString());
		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("You earned " + StringFormatter.getMoneyAsDollars(rewardMoney), headline, 0.5f, 4f);
	}

	public float getProgressBarValue()
	{
		return pBarValue;
	}

	private void saveTargets()
	{
		DataCenter.Instance.rewardData.setRewardNewTarget(reward, rewardTarget, false);
		DataCenter.Instance.rewardData.setRewardOldTarget(reward, rewardOldTarget, false);
	}

	protected abstract void checkContinue();
	protected abstract void giveReward();
	protected abstract void calculateTarget(bool win);
	protected abstract void refreshData(bool win);
}
