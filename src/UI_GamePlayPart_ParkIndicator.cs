/*
 * Parking HUD that mirrors the park manager's current park object through a progress bar, a parked
 * marker and one UI_Sensor icon per sensor. setActivePartContinue clears all of it and then
 * enables only the icons whose sensor appears in the park object's active sensor list. updateUI is
 * then called repeatedly to copy each matched sensor's collision state, the progress value and the
 * perfect-park flag.
 */
using UnityEngine;

public class UI_GamePlayPart_ParkIndicator : UI_GamePlayPart {
	public GameObject parkIndicator;
	public GameObject parked;
	public GameObject NotParked;
	/// <summary>
	/// Tracks whether the parked marker is showing, so updateUI toggles it only when parkedPerfect
	/// changes.
	/// </summary>
	public bool lastTimeParked =false;
	public UIProgressBar progressBar;
	public UI_Sensor[] uiSensorList;



	
	public override void setActivePartContinue (bool active)
	{
		NGUITools.SetActive(parkIndicator.gameObject,active);
		
		NGUITools.SetActive(parked.gameObject,false);
		lastTimeParked = false;
		progressBar.value = 0;

		// Resetting hides both sprites of every icon, so icons without a match in the pass below
		// stay invisible.
		for(int i=0;i<uiSensorList.Length;i++)
		{
			uiSensorList[i].reset();
		}


		for(int i=0;i<uiSensorList.Length;i++)
		{
			for(int a=0;a<Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList.Length;a++)
			{
				if(uiSensorList[i].parkSensor == Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[a].sensor)
				{
					uiSensorList[i].useSensor();
				}
			}
		}



	}
	
	
	public override void updateUI ()
	{



		for(int i=0;i<uiSensorList.Length;i++)
		{
			for(int a=0;a<Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList.Length;a++)
			{
				if(uiSensorList[i].parkSensor == Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[a].sensor)
				{
					uiSensorList[i].setColliding(Management.Instance.gamePlay.parkManager.parkObject.parkActiveSensorList[a].isColliding);
				}
			}
		}


		progressBar.value = Management.Instance.gamePlay.parkManager.progress;
		
		if(Management.Instance.gamePlay.parkManager.parkObject.parkedPerfect)
		{
			
			if(!lastTimeParked)
			{
				NGUITools.SetActive(parked.gameObject,true);
				
				lastTimeParked = true;
			}
			
		}else if(lastTimeParked){
			NGUITools.SetActive(parked.gameObject,false);
			lastTimeParked = false;
			
		}
	}
}
