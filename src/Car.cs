using UnityEngine;

/// <summary>
/// A car of the garage: its id, price, lock and the ratings its panel shows.
/// </summary>
public class Car : MonoBehaviour
{
	public CarData.Cars carID;
	public int carCost;
	public bool isCarLocked;

	[Range(0, 1)]
	public float motor;
	[Range(0, 1)]
	public float brake;
	[Range(0, 1)]
	public float steer;
	[Range(0, 1)]
	public float grip;

	public float getMotorProgressBar()
	{
		return motor;
	}

	public float getBrakeProgressBar()
	{
		return brake;
	}

	public float getSteerProgressBar()
	{
		return steer;
	}

	public float getGripProgressBar()
	{
		return grip;
	}

	/// <summary>
	/// A previewed car is held still in the garage.
	/// </summary>
	public void setAsGaragePreview(bool preview)
	{
		GetComponent<Rigidbody>().isKinematic = preview;
	}
}
