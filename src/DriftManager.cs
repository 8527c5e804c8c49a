/*
 * Detects drifts from the angle between the vehicle's facing and its velocity, times them, and
 * adds the resulting money to the saved total. It also maps the controller's drive slip and
 * traction-control ratio to and from a 0-1 progress-bar scale. setVehicle must run first, because
 * the slider setters use the controller and the drift check needs the rigidbody.
 */
using UnityEngine;
using EVP;

public class DriftManager : GamePlayManager
{
    public GameObject vehicle;
    public VehicleController vehicleController;
    public Rigidbody vehicleRigidBody;

    public float driftTime;
    public float bestDriftTime;

    public int driftMoneyEarned;
    public int driftMoney;
    public int bestDriftMoney;

    /// <summary>
    /// Real-value ranges that the 0-1 slider maps onto: drive slip runs from 9 to 80 and the
    /// traction-control ratio from 0.4 to 0.9.
    /// </summary>
    public const float MIN_DRIVE_SLIP = 9f;
    public const float MAX_DRIVE_SLIP = 80f;
    public const float MIN_TC_RATIO = 0.4f;
    public const float MAX_TC_RATIO = 0.9f;

    public bool isDrifting;
    public bool isDriftCompleted;

    private float minMagnitude = 1f;
    private float minAngle = 10f;

    public override void reset()
    {
        driftMoneyEarned = 0;
        driftMoney = 0;
        bestDriftMoney = 0;

        driftTime = 0f;
        bestDriftTime = 0f;

        isDrifting = false;
        isDriftCompleted = false;
    }

    /// <summary>
    /// The slider setters need the cached controller, and updateManager skips all work while the
    /// rigidbody is null.
    /// </summary>
    public void setVehicle(GameObject vehicle)
    {
        this.vehicle = vehicle;
        this.vehicleController = vehicle.GetComponent<VehicleController>();
        this.vehicleRigidBody = vehicle.GetComponent<Rigidbody>();
    }

    /// <summary>
    /// A slider value of 0.5 gives 9 + 0.5 * 71 = 44.5.
    /// </summary>
    public void setVehicleDriveSlip(float driveSlipProgressBar)
    {
        vehicleController.maxDriveSlip = getRealNumberFromProgressBar(driveSlipProgressBar, MIN_DRIVE_SLIP, MAX_DRIVE_SLIP);
    }

    public float getProgressBarDriveSlip()
    {
        if (vehicleController != null)
            return getProgressBarFromRealNumber(vehicleController.maxDriveSlip, MIN_DRIVE_SLIP, MAX_DRIVE_SLIP);
        else
            return 0f;
    }

    public void setVehicleTcRatio(float tcRatioProgressBar)
    {
        vehicleController.tcRatio = getRealNumberFromProgressBar(tcRatioProgressBar, MIN_TC_RATIO, MAX_TC_RATIO);
    }

    /// <summary>
    /// Falls back to 1 without a controller, whereas the drive-slip getter falls back to 0.
    /// </summary>
    public float getProgressBarTcRatio()
    {
        if (vehicleController != null)
            return getProgressBarFromRealNumber(vehicleController.tcRatio, MIN_TC_RATIO, MAX_TC_RATIO);
        else
            return 1f;
    }


    protected override void updateManager()
    {
        if (vehicle != null && vehicleRigidBody != null)
        {
            // Counting needs both real motion above 1 unit per second and the selected vehicle's
            // own speed above 1; otherwise the current drift is marked finished.
            if ((vehicleRigidBody.velocity.magnitude > minMagnitude) && Management.Instance.game.vehicleManagerAdapter.selectedVehicle.speed > 1f)
            {
                // More than 10 degrees between the facing and the travel direction counts as
                // sliding, and time accumulates for every such frame.
                if (Vector3.Angle(vehicle.transform.forward, vehicleRigidBody.velocity) > minAngle)
                {
                    isDrifting = true;
                    driftTime += Time.deltaTime;
                }
                else
                {
                    isDriftCompleted = true;
                }
            }
            else
            {
                isDriftCompleted = true;
            }

            // Scores on any frame where both flags are set. isDriftCompleted stays set until this
            // block clears it together with isDrifting and driftTime.
            if (isDrifting && isDriftCompleted)
            {
                // Pays two money per drift second, truncated: 3.7 seconds pays (int)7.4 = 7.
                driftMoney = (int)(driftTime * 2f);
                driftMoneyEarned += driftMoney;

                if (driftMoney > bestDriftMoney)
                    bestDriftMoney = driftMoney;

                if (driftTime > bestDriftTime)
                    bestDriftTime = driftTime;

                // Only the best time is persisted as a record; the money goes straight into the
                // saved total below.
                if (bestDriftTime > DataCenter.Instance.gameData.bestDriftTime)
                    DataCenter.Instance.gameData.bestDriftTime = bestDriftTime;

                DataCenter.Instance.gameData.totalMoney += driftMoney;

                isDrifting = false;
                isDriftCompleted = false;
                driftTime = 0f;
            }
        }
    }

    /// <summary>
    /// Clamps the slider value to 0-1 and interpolates linearly between the bounds; the final
    /// clamps keep the result inside the range.
    /// </summary>
    private float getRealNumberFromProgressBar(float progressBarNumber, float minRealNumber, float maxRealNumber)
    {
        float realNumber = 0f;

        if (progressBarNumber == 0f || progressBarNumber < 0f)
            realNumber = minRealNumber;
        else if (progressBarNumber == 1f || progressBarNumber > 1f)
            realNumber = maxRealNumber;
        else
            realNumber = minRealNumber + progressBarNumber * (maxRealNumber - minRealNumber);

        if (realNumber < minRealNumber)
            realNumber = minRealNumber;
        if (realNumber > maxRealNumber)
            realNumber = maxRealNumber;

        return realNumber;
    }

    /// <summary>
    /// Inverse of the mapping above, but without clamping, so a controller value outside the range
    /// yields a result below 0 or above 1. For drive slip, 44.5 gives 35.5 / 71 = 0.5.
    /// </summary>
    private float getProgressBarFromRealNumber(float realNumber, float minRealNumber, float maxRealNumber)
    {
        float realDifference = maxRealNumber - minRealNumber;
        float realOffset = realNumber - minRealNumber;

        return realOffset / realDifference;
    }

}
