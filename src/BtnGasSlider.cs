/*
 * Gas control: while held, marks gas as pressed and sends the slider value to the motor each
 * update; on release or reset the slider goes back to zero.
 */
using UnityEngine;

public class BtnGasSlider : BtnVehicleControl {
	public UISlider gasSlider;
	
	protected override void pressingUpdate() {
		Management.Instance.gamePlay.vehicleInput.isButtonGasPressing = true;
		Management.Instance.gamePlay.vehicleInput.setMotorEngine(gasSlider.value);
	}
	
	protected override void notPressingUpdate() {
		Management.Instance.gamePlay.vehicleInput.isButtonGasPressing = false;
		gasSlider.value = 0;
	}
	
	protected override void resetContinue() {
		gasSlider.value = 0;
	}
}
