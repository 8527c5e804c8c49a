/*
 * Parking version of the vehicle control overlay, with an added gas slider and timer. setUp
 * chooses the wheel or the arrows from the saved control setting. setActivePartContinue switches
 * the part with all four objects.
 */
using UnityEngine;

public class UI_GamePlay_VehicleControlsPark : UI_GamePlayPart {
	public GameObject btnGasSlider;
	public GameObject wheel;
	public GameObject arrows;
	public GameObject timer;
	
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
		
		
		// WHEEL hides the arrows and shows the wheel, ARROW does the reverse, and any other value
		// changes neither.
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.WHEEL) {
			NGUITools.SetActive(arrows.gameObject,false);	
			NGUITools.SetActive(wheel.gameObject,true);
		}
		if (DataCenter.Instance.settingData.vehicleControl == SettingsData.VehicleControl.ARROW) {
			
			NGUITools.SetActive(wheel.gameObject,false);
			NGUITools.SetActive(arrows.gameObject,true);
		}
		
	}
	
	public override void setActivePartContinue (bool active)
	{
		setActivePart(active);
		
		
		// Activation shows the wheel and the arrows together, regardless of the control setting.
		NGUITools.SetActive(wheel.gameObject,active);
		NGUITools.SetActive(arrows.gameObject, active);
		NGUITools.SetActive(timer.gameObject, active);
		NGUITools.SetActive(btnGasSlider, active);
	}
}
