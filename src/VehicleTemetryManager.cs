/*
 * Samples the assigned vehicle's speed at each update to keep the current and best speed in km/h
 * and the distance driven in kilometres. At game end it adds these into the saved totals and
 * records.
 */
using UnityEngine;

public class VehicleTemetryManager : GamePlayManager {



    public float distance;
    public float speed;
    public float bestSpeed;

    public EVP.VehicleController selectedVehicle;

    protected override void updateManager()
    {
        if (selectedVehicle != null)
        {
            // Multiplying by 3.6 turns m/s into km/h; for example, 25 becomes 90.
            speed = (selectedVehicle.speed) * 3.6f;
            if (speed > bestSpeed)
            {
                bestSpeed = speed;
            }


            // The absolute speed is used, so reversing also adds distance, and dividing by 1000
            // gives kilometres.
            distance += Mathf.Abs(selectedVehicle.speed) * Time.deltaTime / 1000;
        }
    }

    public override void updateGameEndData()
    {
        DataCenter.Instance.gameData.totalDistance += distance;

        if (DataCenter.Instance.gameData.bestDistance < distance)
        {
            DataCenter.Instance.gameData.bestDistance = distance;
        }



        if (DataCenter.Instance.gameData.bestSpeed < bestSpeed)
        {
            DataCenter.Instance.gameData.bestSpeed = (int)bestSpeed;
        }

    }




    public override void reset()
    {
        speed = 0;
        distance = 0;
        bestSpeed = 0;
    }

}
