/*
 * Each purchase adds one crash allowance to player data. value shows the current allowance as "+N"
 * and is refreshed at setup.
 */
using UnityEngine;

public class StoreItem_CrashAllowance : StoreItem_Classic {

    public override void setUpInitials() {
        refresh();

    }

    public override void buySuccessful() {
        DataCenter.Instance.playerData.playerCrashAllowance += 1;
    }

    public override void refresh() {
        value = "+" + DataCenter.Instance.playerData.playerCrashAllowance;
    }
}
