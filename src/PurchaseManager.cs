/// <summary>
/// Pays with the player's game money.
/// </summary>
public class PurchaseManager : GameManager
{
	public bool purchase(int cost)
	{
		// A cost equal to the money left is allowed and leaves zero, and the deduction is saved at
		// once; otherwise nothing is taken and the player is told the needed amount.
		if (DataCenter.Instance.gameData.totalMoney >= cost)
		{
			DataCenter.Instance.gameData.totalMoney -= cost;
			DataCenter.Instance.gameData.save();
			log("Purchased for " + cost);
			return true;
		}

		UI_MainManager.Instance.uiNotificationManager.showNotificationGeneral("Not enough money", "You need " + StringFormatter.getMoneyAsDollars(cost), 0.5f, 3f);
		return false;
	}
}
