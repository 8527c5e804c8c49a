/*
 * Holds the data for a purchasable item: its use, bought flag, cost and display strings. The
 * virtual setup and refresh hooks do nothing unless a subclass overrides them.
 */
using UnityEngine;


public class StoreItem : ManagerItem {

	public ItemUse.Use use;
	public bool isBought;

	public int itemCost;

	public string headline = "Store Item";
	public string decription = "Store Item Desription";
	public string value = string.Empty;
	public string itemCostString = string.Empty;


	#region public methods

	public virtual void setUpInitials () {

	}

	public virtual void setUpFunctionality () {
	
	}

	public virtual void refresh () {

	}

	#endregion
}
