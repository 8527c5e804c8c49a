/*
 * Each successful purchase adds valueInt to the game data's total money.
 */
using UnityEngine;

public class StoreItem_VirtualCurrency : StoreItem_InAppPurchase {

    public override void buySuccessful() {
        DataCenter.Instance.gameData.totalMoney += valueInt;

    }
}
