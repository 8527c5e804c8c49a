/*
 * Drift version of the vehicle control overlay. setUp picks the wheel or the arrows from the saved
 * control setting. setActivePartContinue switches the part together with its gas button, wheel and
 * arrows.
 */
using UnityEngine;

public class UI_GamePlay_VehicleControlsDrift : UI_GamePlayPart {
	public GameObject btnGas;
	public GameObject wheel;
	public GameObject arrows;
	
	
	public override  void setUp ()
	{
		base.setUp ();
		setUpUIforMotorControl ();
		setUpUIforDirectionControl ();
	}
	void setUpUIforMotorControl(){
		if (Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.USER_CONTROLLED) {

		}else if (Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.GAS_SLIDER) {

		}else if (Management.Instance.gamePlay.vehicleInput.motorType == VehicleInput.MotorType.NON_STOP) {

		}
	}
	void setUpUIforDirectionControl(){
		
		
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.WHEEL) {
			NGUITools.SetActive(arrows.gameObject,false);	
			NGUITools.SetActive(wheel.gameObject,true);
		}
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.ARROW) {
			
			NGUITools.SetActive(wheel.gameObject,false);
			NGUITools.SetActive(arrows.gameObject,true);
		}
		
	}

	/// <summary>
	/// Activating here turns on both the wheel and the arrows, whatever setUp chose from the
	/// setting, so only a later setUp narrows the display back to one of them.
	/// </summary>
	public override void setActivePartContinue (bool active)
	{
		setActivePart(active);
		
		NGUITools.SetActive(wheel.gameObject,active);
		NGUITools.SetActive(arrows.gameObject, active);
		NGUITools.SetActive(btnGas.gameObject,active);
	}
	
}
