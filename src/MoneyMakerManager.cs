using UnityEngine;
using UnityEngine.UI;

public class MoneyMakerManager : GameManager {

	#region public methods

	/// <summary>
	/// Increase total collected money <c>addToTotalMoney</c> 
	/// </summary>
	/// <param name="amount">Amount.</param>
	public void addToTotalMoney (int amount) {
		DataCenter.Instance.gameData.totalMoney += amount;
	}

	//adding to totalMoney is used to show rewards progress, to keep it fair, 
	//we should not power up difficulty (double the cash) when adding totalMoney (bonus roulette, etc.)
	public void addToTotalMoney (int amount, bool checkDoubleCash) {
		// Doubling happens before the add, so a doubled amount of 50 adds 100. The one-argument
		// overload never doubles.
		if (checkDoubleCash && isDoubleCash ()) {
			log("store DOUBLE_CASH bought, doubling cash");
			amount *= 2;
		}
		DataCenter.Instance.gameData.totalMoney += amount;
	}
	
	/// <summary>
	/// Increase current collected money <c>addToCurrentMoney</c>
	/// </summary>
	/// <param name="amount">Amount.</param>
	public void addToCurrentMoney (int amount) {
		DataCenter.Instance.gameData.currentMoney += amount;
	}


	public void addToCurrentMoney (int amount, bool checkDoubleCash) {
		if (checkDoubleCash && isDoubleCash ()) {
			log("store DOUBLE_CASH bought, doubling cash");
			amount *= 2;
		}
		DataCenter.Instance.gameData.currentMoney += amount;
	}



	/// <summary>
	/// Addds the to current and total money <c>addToCurrentAndTotalMoney</c>
	/// </summary>
	/// <param name="amount">Amount.</param>
	public void addToCurrentAndTotalMoney (int amount) {

		DataCenter.Instance.gameData.currentMoney += amount;
		addToTotalMoney (amount);

	}


	/// <summary>
	/// With the flag set, both totals get the same doubled amount: 30 adds 60 to each when
	/// DOUBLE_CASH is bought.
	/// </summary>
	public void addToCurrentAndTotalMoney (int amount, bool checkDoubleCash) {
		if (checkDoubleCash && isDoubleCash ()) {
			log("store DOUBLE_CASH bought, doubling cash");
			amount *= 2;
		}

		DataCenter.Instance.gameData.currentMoney += amount;
		// Passes false because the amount is already doubled here. Passing true would double it
		// twice, adding 120 for 30.
		addToTotalMoney (amount, false);
	}

	/// <summary>
	/// Throws if the store item lookup returns null, so the store manager must be set up before any
	/// doubling add.
	/// </summary>
	public bool isDoubleCash () {
		return (Management.Instance.game.storeManager.getStoreItemClassic (StoreData.Classic.DOUBLE_CASH).isBought);
	}


	#endregion
}
