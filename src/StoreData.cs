/*
 * Records purchase flags for two item groups, the Classic items and the InAppPurchase items, each
 * in its own dictionary under its own key with false as the load default. saveData writes both
 * back. Each group has its own getter and setter, so a name is only looked up in its own group's
 * dictionary.
 */
using System;
using System.Collections.Generic;


public class StoreData : DataObjectDictionaryEnum
{
	public const string endPrefix = "_StoreData";
	public const string KEY_LIST_STORE_ITEMS_CLASSIC = "KeyStoreItemsClassic"+endPrefix;
	public const string KEY_LIST_STORE_ITEMS_IN_APP_PURCHASE = "KeyStoreItemsInAppPurchase"+endPrefix;
	
	public Dictionary<string,bool> storeItemsClassicList;
	public Dictionary<string,bool> storeItemsInAppPurchaseList;

	public enum Classic{
		NONE,
		CRASH_ALLOWANCE,
		DOUBLE_CASH,
		DOUBLE_TIME,
		UNLOCK_ALL_CARS,
	}

	/// <summary>
	/// These names are keys in storeItemsInAppPurchaseList, kept apart from the Classic names, so
	/// the two enums can share a name without clashing.
	/// </summary>
	public enum InAppPurchase{
		VC_100_000,
		VC_750_000,
		VC_3_000_000,
	}

	protected override void loadData()
	{
		loadDictionaryEnum(KEY_LIST_STORE_ITEMS_CLASSIC,  out storeItemsClassicList, false, Enum.GetNames(typeof(Classic)));
		
		loadDictionaryEnum(KEY_LIST_STORE_ITEMS_IN_APP_PURCHASE,  out storeItemsInAppPurchaseList, false, Enum.GetNames(typeof(InAppPurchase)));
	}
	
	protected override void saveData()
	{
		DB.saveDataDictionary(KEY_LIST_STORE_ITEMS_CLASSIC, storeItemsClassicList);
		DB.saveDataDictionary(KEY_LIST_STORE_ITEMS_IN_APP_PURCHASE, storeItemsInAppPurchaseList);
	}
	
	public bool getStoreItemClassic(Classic classic){
		
		return getData(storeItemsClassicList, classic.ToString());
	}
	
	public bool getStoreItemInAppPuchase(InAppPurchase iap){
		
		return getData(storeItemsInAppPurchaseList, iap.ToString());
	}
	
	public void setStoreItemClassic(Classic classic, bool purchased, bool saveDatabaseNow){
		
		
		setData(ref storeItemsClassicList, classic.ToString(), purchased, saveDatabaseNow);
	}
	
	public void setStoreItemInAppPurchase(InAppPurchase iap, bool purchased, bool saveDatabaseNow){
		
		
		setData(ref storeItemsInAppPurchaseList, iap.ToString(), purchased, saveDatabaseNow);
	}

}
