/*
 * Keeps a list of Detector objects and passes them on request to the selected vehicle's
 * DetectorAttachment. setUpDetectorAttachment must run before useDetector, because useDetector
 * calls through the attachment field that setup fills.
 */
using UnityEngine;

public class DetectorManager : GamePlayManager {

	public Detector[] detectorsList;

	public DetectorAttachment currentVehicleDetectorAttachment;

	public override void setUpInitials(){
		
	}

	public void setUpDetectorAttachment(){
		
		// Resets the previous vehicle's attachment before the field is overwritten; on the first
		// call the field is null, so this step is skipped.
		if(currentVehicleDetectorAttachment != null){
			currentVehicleDetectorAttachment.reset();
		}

		currentVehicleDetectorAttachment = Management.Instance.game.vehicleManagerAdapter.selectedVehicle.GetComponent<DetectorAttachment>();
		currentVehicleDetectorAttachment.setUp();
		currentVehicleDetectorAttachment.isActive = true;

	}
	
	public void useDetector(Detectors.DetectorType type){
		Detector detector = getDetector(type);
		currentVehicleDetectorAttachment.useDetector(detector);
	}


	/// <summary>
	/// Returns the first detector with a matching type; with no match it logs and returns null,
	/// which useDetector hands on unchanged.
	/// </summary>
	private Detector getDetector(Detectors.DetectorType detectorType){
		Detector result = null;
		for (int i = 0; i < detectorsList.Length; i++) {
			if(detectorsList[i].detectorType == detectorType){
				result = detectorsList[i];
				break;
			}
		}
		
		if(result == null){
			log ("NULL detector: " + detectorType.ToString() + ". Please set detector, and check all other detectors");
		}
		return result;
	}

	/// <summary>
	/// Resets every listed detector and deactivates its GameObject.
	/// </summary>
	public override void reset(){
		for (int i = 0; i < detectorsList.Length; i++) {
			detectorsList[i].reset();
			detectorsList[i].gameObject.SetActive(false);
		}
	}



}
