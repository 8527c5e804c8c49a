/*
 * An in-app purchase store item with per-store product ids and an integer amount. Setup reads
 * isBought from saved store data. Multi-use items pass the purchase to InAppPurchasesManager by
 * their type.
 */
using UnityEngine;

public class StoreItem_InAppPurchase : StoreItem {

    #region VARIABLES
    public StoreData.InAppPurchase type;

    //
    //  For In App Purchase item among stores
    //
    public string idAppleAppStore = string.Empty;
    public string idGooglePlayStore = string.Empty;
    public string idWindowsMobileStore = string.Empty;

    public int valueInt;

    #endregion

    #region FUNCTIONS

    #region SET UP
    public override void setUpInitials() {
        isBought = DataCenter.Instance.storeData.getStoreItemInAppPuchase(type);
    }

    #endregion

    #region SEQUENCES

    public void startBuySequence() {
        if (use == ItemUse.Use.SINGLE_USE) {

            if (!isBought) {

            }

        }
        else {
            if (use == ItemUse.Use.MULTI_USE) {

                InAppPurchasesManager.Instance.buyInAppPurchaseItem(type);

            }

        }
    }

    /// <summary>
    /// Override point for the effect of a completed purchase; StoreItem_VirtualCurrency adds money
    /// here.
    /// </summary>
    public virtual void buySuccessful() {

    }

    #endregion

    #endregion
}
