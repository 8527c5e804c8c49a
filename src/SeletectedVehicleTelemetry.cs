/*
 * Holds public speed and distance values alongside an updateTelemetry entry point taking a vehicle
 * controller.
 */
using UnityEngine;
using EVP;

public class SeletectedVehicleTelemetry : GameManagerHelper {

    //  Speed
    public float speed;

    //  Distance
    public float distance;

    //  Update info
    public void updateTelemetry(VehicleController selectedVehicle) {
    }

}
