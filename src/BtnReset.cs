/*
 * Vehicle-control button whose click resets whichever vehicle the vehicle manager adapter
 * currently has selected.
 */
using UnityEngine;

public class BtnReset : BtnVehicleControl {

  
    protected override void click()
    {
        Management.Instance.game.vehicleManagerAdapter.selectedVehicle.ResetVehicle();
    }

 


	
}
