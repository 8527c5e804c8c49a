/*
 * Places a parking spot at a given transform and enables a subset of its sensors according to the
 * chosen sensitivity. Each frame it derives two flags: partly parked when any enabled sensor is
 * touched, and perfectly parked when all of them are. Sensors report contact through isColliding,
 * set by Detector_Park, and ParkManager reads the two resulting flags.
 */
using UnityEngine;

public class ParkObject : MonoBehaviour
{
    /// <summary>
    /// Selects how many sensors must all be touched for a perfect park.
    /// </summary>
    public enum ParkSensorSensitiviy
    {
        TWO_SENSOR,
        THREE_SENSOR,
        FOUR_SENSOR
    }

    public bool isActive;
    public ParkSensorSensitiviy parkSensorSensitiviy;

    /// <summary>
    /// Per-frame scratch counter; Update sets it back to zero after each pass.
    /// </summary>
    private int collidingSensorCount = 0;
    public bool parking = false;
    public bool parkedPerfect = false;

    /// <summary>
    /// parkSensorList holds every sensor on the object and is what getParkSensor searches.
    /// parkActiveSensorList holds only the sensors enabled by the current sensitivity and is what
    /// Update counts.
    /// </summary>
    public ParkSensor[] parkSensorList;
    public ParkSensor[] parkActiveSensorList;

    #region Set&Reset Methods

    /// <summary>
    /// position provides park object position and rotation
    /// </summary>
    /// <param name="postionRotation"></param>
    public void setParkObject(Transform postionRotation, ParkSensorSensitiviy parkSensorSensitiviy, bool active)
    {
        this.transform.position = new Vector3(postionRotation.position.x, postionRotation.position.y, postionRotation.position.z);
        this.transform.rotation = Quaternion.Euler(postionRotation.eulerAngles.x, postionRotation.eulerAngles.y, postionRotation.eulerAngles.z);

        // Every sensor is disabled first, so only the subset chosen below ends up active.
        setActiveSensors(false);

        //Set active sensors
        if (parkSensorSensitiviy == ParkSensorSensitiviy.TWO_SENSOR)
        {
            // Two-sensor mode checks only the centre line, front and back.
            parkActiveSensorList = new ParkSensor[2];

            ParkSensor s1 = getParkSensor(ParkSensor.Sensor.FRONT_CENTER);
            ParkSensor s2 = getParkSensor(ParkSensor.Sensor.BACK_CENTER);

            parkActiveSensorList[0] = s1;
            parkActiveSensorList[1] = s2;

            s1.gameObject.SetActive(true);
            s1.reset();

            s2.gameObject.SetActive(true);
            s2.reset();
        }
        else if (parkSensorSensitiviy == ParkSensorSensitiviy.THREE_SENSOR)
        {
            // Three-sensor mode checks the front centre plus both rear corners.
            parkActiveSensorList = new ParkSensor[3];

            ParkSensor s1 = getParkSensor(ParkSensor.Sensor.FRONT_CENTER);
            ParkSensor s2 = getParkSensor(ParkSensor.Sensor.BACK_LEFT);
            ParkSensor s3 = getParkSensor(ParkSensor.Sensor.BACK_RIGHT);

            parkActiveSensorList[0] = s1;
            parkActiveSensorList[1] = s2;
            parkActiveSensorList[2] = s3;

            s1.gameObject.SetActive(true);
            s1.reset();

            s2.gameObject.SetActive(true);
            s2.reset();

            s3.gameObject.SetActive(true);
            s3.reset();
        }
        else if (parkSensorSensitiviy == ParkSensorSensitiviy.FOUR_SENSOR)
        {
            // Four-sensor mode checks all four corners.
            parkActiveSensorList = new ParkSensor[4];

            ParkSensor s1 = getParkSensor(ParkSensor.Sensor.FRONT_LEFT);
            ParkSensor s2 = getParkSensor(ParkSensor.Sensor.FRONT_RIGHT);
            ParkSensor s3 = getParkSensor(ParkSensor.Sensor.BACK_LEFT);
            ParkSensor s4 = getParkSensor(ParkSensor.Sensor.BACK_RIGHT);

            parkActiveSensorList[0] = s1;
            parkActiveSensorList[1] = s2;
            parkActiveSensorList[2] = s3;
            parkActiveSensorList[3] = s4;

            s1.gameObject.SetActive(true);
            s1.reset();

            s2.gameObject.SetActive(true);
            s2.reset();

            s3.gameObject.SetActive(true);
            s3.reset();

            s4.gameObject.SetActive(true);
            s4.reset();
        }

        // Update skips counting until isActive is true.
        this.isActive = active;

    }

    #endregion

    #region Updates

    void Update()
    {
        if (isActive)
        {
            for (int i = 0; i < parkActiveSensorList.Length; i++)
            {
                if (parkActiveSensorList[i].isColliding)
                    collidingSensorCount++;
            }

            if (collidingSensorCount > 0)
            {
                parking = true;
            }
            else
            {
                parking = false;
            }

            // In three-sensor mode, two touched sensors give parking true but parkedPerfect false;
            // all three touched give both true.
            if (collidingSensorCount >= parkActiveSensorList.Length)
            {
                parkedPerfect = true;
            }
            else
            {
                parkedPerfect = false;
            }

            collidingSensorCount = 0;
        }
    }

    #endregion

    #region Private Methods

    public void setActiveSensors(bool active)
    {
        for (int i = 0; i < parkSensorList.Length; i++)
        {
            parkSensorList[i].gameObject.SetActive(active);
        }
    }

    #region GetterSetter

    /// <summary>
    /// Returns the first sensor with the requested position tag, or null after logging when none
    /// matches.
    /// </summary>
    public ParkSensor getParkSensor(ParkSensor.Sensor sensor)
    {
        ParkSensor parkSensor = null;

        for (int i = 0; i < parkSensorList.Length; i++)
        {
            if (parkSensorList[i].sensor == sensor)
            {
                parkSensor = parkSensorList[i];
                break;
            }
        }

        if (parkSensor == null)
            MasterDebug.log("NULL park sensor: " + sensor + ". Please check park sensor list in park object");

        return parkSensor;
    }

    #endregion

    #endregion

    #region Special Methods

    public void reset()
    {
        collidingSensorCount = 0;
        parking = false;
        parkedPerfect = false;

        for (int i = 0; i < parkSensorList.Length; i++)
        {
            parkSensorList[i].reset();
        }

        // Emptying the active list stops Update from counting sensors of the previous layout.
        parkActiveSensorList = new ParkSensor[0];
    }

    #endregion

}
