using UnityEngine;
using EVP;

/// <summary>
/// Wraps the vehicle manager from Edy's Vehicle Physics so only the selected car is active and
/// every selection resets and registers it with the game.
/// </summary>
public class VehicleManagerAdapter : GameManager {

    public VehicleManager vehicleManager;
    public VehicleStandardInput vehicleStandartInput;

    public VehicleController selectedVehicle;
    public VehicleAudio selectedVehicleAudio;

    public SeletectedVehicleTelemetry selectedVehicleTelemetry;

    /// <summary>
    /// All vehicles start disabled and inactive; one becomes active only after a selection.
    /// </summary>
    public override void setUpInitials() {

        //
        //  turning off all vehicles to be ready before set up
        //
        setActiveVehicles(false);

    }

    /// <summary>
    /// Each vehicle is disabled in the vehicle manager even when active is true, so this call never
    /// leaves a vehicle selected for driving.
    /// </summary>
    public void setActiveVehicles(bool active) {

        for (int i = 0; i < vehicleManager.vehicles.Length; i++) {
            vehicleManager.DisableVehicle(vehicleManager.vehicles[i]);
            vehicleManager.vehicles[i].gameObject.SetActive(active);
        }
    }

    /// <summary>
    /// Disable first, then select, then register. Reversing the order would leave the newly
    /// selected car inactive.
    /// </summary>
    public void selectNextVehicle() {

        //
        //  Set all vehicles disabled if any is active
        //
        preSelectionFunctionalities();

        //
        //  Select next vehicle
        //
        vehicleManager.SelectNextVehicle();

        //
        //  after functionalties that needs to be done after this vehihcle has been set
        //
        postSelectionFunctionalities();

    }

    /// <summary>
    /// Same order as selectNextVehicle, moving backwards through the list.
    /// </summary>
    public void selectPreviousVehicle() {

        //
        //  Set all vehicles disabled if any is active
        //
        preSelectionFunctionalities();

        //
        //  Select previouse vehicle
        //
        vehicleManager.SelectPreviousVehicle();

        //
        //  after functionalties that needs to be done after this vehihcle has been set
        //
        postSelectionFunctionalities();

    }

    // Select by car passsing ID of the car
    public void selectVehicle(CarData.Cars carID) {
        //
        //  Set all vehicles disabled if any is active
        //
        preSelectionFunctionalities();


        //
        //  Loop all the car until the car with passed ID found
        //
        for (int i = 0; i < vehicleManager.vehicles.Length; i++) {
            // Every vehicle must carry a Car component, or this lookup throws.
            Car c = vehicleManager.vehicles[i].gameObject.GetComponent<Car>();
            if (c.carID == (carID)) {
                // If no car has the ID, nothing is selected and the previous selection fields are
                // kept, while all vehicles are already inactive.
                vehicleManager.SelectVehicle(i);
                // Only this path updates selectedVehicleAudio; next and previous selection leave
                // it as it was.
                selectedVehicleAudio = vehicleManager.vehicles[i].gameObject.GetComponent<VehicleAudio>();
                postSelectionFunctionalities();
                break;
            }

        }

    }

    #region PERFORMANCE

    void preSelectionFunctionalities() {

        //
        //  Set all vehicles disabled if any is active
        //
        setActiveVehicles(false);
    }

    void postSelectionFunctionalities() {

        //
        //  after functionalties that needs to be done after this vehihcle has been set
        //


        //
        //  set this vehicle selected
        //
        selectedVehicle = vehicleManager.m_currentVehicle;


        // Gameplay telemetry must point at the same car, or it keeps reading the last one.
        Management.Instance.gamePlay.vehicleTelemetryManager.selectedVehicle = selectedVehicle;


        //
        //  rest selected vehicle
        //
        resetVehicle();

        //
        //  set this car select for garage manager
        //
        Management.Instance.game.garageManager.carSelected = selectedVehicle.gameObject.GetComponent<Car>();

        // Activated last, after reset and garage registration, because setActiveVehicles turned
        // every vehicle off.
        selectedVehicle.gameObject.SetActive(true);

    }

    #endregion

    #region FUNCTIONALITY


    //  position selected vehicle
    public void positionVehicle(Transform position, Transform rotaion = null) {

        // A call made before any selection is ignored.
        if (selectedVehicle != null) {
            resetVehicle();
            // Reset comes first so the reset does not undo the new position.
            selectedVehicle.transform.position = new Vector3(position.position.x, position.position.y, position.position.z);
            if (rotaion != null) {
                // Rotation is optional; without it the car keeps its current orientation.
                selectedVehicle.transform.eulerAngles = new Vector3(rotaion.eulerAngles.x, rotaion.eulerAngles.y, rotaion.eulerAngles.z);
            }
        }
    }
    public void resetVehicle() {
        if (selectedVehicle != null) {

            log("Reset");

            // Flags a reset to the input component as well as resetting the controller, so both
            // clear their state.
            vehicleStandartInput.m_doReset = true;
            selectedVehicle.ResetVehicle();
        }
    }
    #endregion
}
