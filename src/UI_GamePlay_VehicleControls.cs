/*
 * Vehicle control overlay. On setUp it runs the base setup, then shows either the steering wheel
 * or the arrow buttons according to the saved control setting.
 */
using UnityEngine;

public class UI_GamePlay_VehicleControls : UI_GamePlayPart {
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
	

		// These are two separate checks. Any setting value other than WHEEL or ARROW leaves both
		// objects as they were.
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.WHEEL) {
			NGUITools.SetActive(arrows.gameObject,false);	
			NGUITools.SetActive(wheel.gameObject,true);
		}
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.ARROW) {
			
			NGUITools.SetActive(wheel.gameObject,false);
			NGUITools.SetActive(arrows.gameObject,true);
		}

	}

}
