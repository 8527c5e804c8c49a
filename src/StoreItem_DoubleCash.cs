/*
 * Reward doubling reads the DOUBLE_CASH item's isBought flag in DestinationManager.
 */
using UnityEngine;

public class StoreItem_DoubleCash : StoreItem_Classic {

    public override void buySuccessful() {
        setUpFunctionality();
    }

    public override void setUpFunctionality() {

    }

}
