/*
 * Gathers the store items placed as children under two parent objects, one for classic items and
 * one for in-app items, into typed lists and offers lookup by type. Each child that has the
 * matching component and is marked in use loads its saved state through setUpInitials and is kept
 * in the list. If it is bought, its setUpFunctionality runs at once. Children not in use are
 * logged and skipped. Other managers, such as DestinationManager, query items through
 * getStoreItemClassic, so the lists must be built by setUpInitials first.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoreManager : GameManager {

    #region VARIABLES
    //  Parents of the store items that are used in the store
    public GameObject storeItemClassicUsedListParent;
    public GameObject storeItemInAppPurchaseUsedListParent;

    public List<StoreItem_Classic> storeItemClassicList;
    public List<StoreItem_InAppPurchase> storeItemInAppPurchaseList;
    #endregion


    #region FUNCTIONS

    #region SET UP
    public override void setUpInitials() {
        setUpStoreItemsClassic();
        setUpStoreItemsInAppPurchase();
    }

    public void setUpStoreItemsClassic() {

        // Rebuilt from scratch on each call, so running setup again does not duplicate items.
        storeItemClassicList = new List<StoreItem_Classic>();

        for (int i = 0; i < storeItemClassicUsedListParent.transform.childCount; i++) {

            // Children without a StoreItem_Classic component are passed over silently.
            if (storeItemClassicUsedListParent.transform.GetChild(i).GetComponent<StoreItem_Classic>() != null) {
                StoreItem_Classic storeItem = storeItemClassicUsedListParent.transform.GetChild(i).GetComponent<StoreItem_Classic>();

                if (storeItem.isInUse) {

                    // Must run before the isBought check below, because it loads isBought from
                    // saved store data. The crash allowance item refreshes its shown value here
                    // instead.
                    storeItem.setUpInitials();

                    storeItemClassicList.Add(storeItem);

                    //  bought items get their functionality right away
                    if (storeItem.isBought) {
                        storeItem.setUpFunctionality();
                    }

                } else {
                    log("Developer deciced this store item is not in use: " + storeItem.ToString());
                }
            }
        }
    }

    public void setUpStoreItemsInAppPurchase() {

        storeItemInAppPurchaseList = new List<StoreItem_InAppPurchase>();

        for (int i = 0; i < storeItemInAppPurchaseUsedListParent.transform.childCount; i++) {

            if (storeItemInAppPurchaseUsedListParent.transform.GetChild(i).GetComponent<StoreItem_InAppPurchase>() != null) {
                StoreItem_InAppPurchase storeItem = storeItemInAppPurchaseUsedListParent.transform.GetChild(i).GetComponent<StoreItem_InAppPurchase>();

                if (storeItem.isInUse) {

                    storeItem.setUpInitials();

                    storeItemInAppPurchaseList.Add(storeItem);

                    //  bought items get their functionality right away
                    if (storeItem.isBought) {
                        storeItem.setUpFunctionality();
                    }

                } else {
                    log("Developer deciced this store item is not in use: " + storeItem.ToString());
                }
            }
        }
    }

    /// <summary>
    /// Re-applies functionality for every bought item in both lists without rebuilding them. Setup
    /// already does this once, so running both applies it twice.
    /// </summary>
    public void setUpStoreItemFunctionalites() {

        for (int i = 0; i < storeItemClassicList.Count; i++) {
            if (storeItemClassicList[i].isBought) {
                storeItemClassicList[i].setUpFunctionality();
            }
        }

        for (int i = 0; i < storeItemInAppPurchaseList.Count; i++) {
            if (storeItemInAppPurchaseList[i].isBought) {
                storeItemInAppPurchaseList[i].setUpFunctionality();
            }
        }
    }
    #endregion

    #endregion


    #region UTIL
    /// <summary>
    /// Linear search that returns the first classic item of the type, or null after a log message.
    /// The result is typed as the base StoreItem.
    /// </summary>
    public StoreItem getStoreItemClassic(StoreData.Classic type) {

        StoreItem_Classic storeItem = null;

        //  find the store item with given type
        for (int i = 0; i < storeItemClassicList.Count; i++) {
            if (storeItemClassicList[i].type == type) {
                storeItem = storeItemClassicList[i];
                break;
            }
        }

        if (storeItem == null) {
            log("NULL storeItem: " + type.ToString() + ". Please check store item list, add the store item to list");
        }

        return storeItem;
    }

    /// <summary>
    /// The same search over in-app items, returning the derived type.
    /// </summary>
    public StoreItem_InAppPurchase getStoreItemInAppPurchase(StoreData.InAppPurchase type) {

        StoreItem_InAppPurchase storeItem = null;

        //  find the store item with given type
        for (int i = 0; i < storeItemInAppPurchaseList.Count; i++) {
            if (storeItemInAppPurchaseList[i].type == type) {
                storeItem = storeItemInAppPurchaseList[i];
                break;
            }
        }

        if (storeItem == null) {
            log("NULL storeItem: " + type.ToString() + ". Please check store item list, add the store item to list");
        }

        return storeItem;
    }
    #endregion


    #region ETC
    //  Log
    void log(string info) {
        MasterDebug.log("StoreManager: " + info);
    }
    #endregion
}
