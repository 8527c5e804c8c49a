/*
 * Holds the main camera and turns the vehicle's camera controller on or off.
 */
using UnityEngine;

public class CameraManager : GameManager
{
	public Camera mainCamera;

	public void setVehicleCameraActive(bool active)
	{
		Management.Instance.game.vehicleManagerAdapter.vehicleManager.cameraController.enabled = active;
	}
}
