/*
 * A successful purchase unlocks every car in the garage manager's carList. StoreManager also runs
 * this at setup when the item is already bought.
 */
using UnityEngine;

public class StoreItem_UnlockAllCars : StoreItem_Classic {


    public override void buySuccessful() {
        setUpFunctionality();
    }

    public override void setUpFunctionality() {
        // Unlock all cars
        for (int i = 0; i < Management.Instance.game.garageManager.carList.Length; i++) {
            Management.Instance.game.garageManager.unlockCar(Management.Instance.game.garageManager.carList[i].carID, false);
        }
    }

}
