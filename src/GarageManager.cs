/// <summary>
/// The player's cars: which are locked, which one is driven, and the garage's browsing, buying and
/// choosing.
/// </summary>
public class GarageManager : GameManager
{
	public delegate void GarageManagerSetCar(Car car, bool preview);
	public static event GarageManagerSetCar onSetCar;

	public Car[] carList;
	public Car carSelected;

	private int carPreviewIndex;

	public override void setUpInitials()
	{
		for (int i = 0; i < carList.Length; i++)
		{
			carList[i].isCarLocked = !DataCenter.Instance.carData.getCarUnlocked(carList[i].carID);
		}
	}

	/// <summary>
	/// Runs at each stop of the game, the first one at the start: the garage previews the player's car.
	/// </summary>
	public override void reset()
	{
		previewCar(System.Array.FindIndex(carList, car => car.carID == DataCenter.Instance.playerData.playerCar));
	}

	public void unlockCar(CarData.Cars carID, bool saveDatabaseNow)
	{
		DataCenter.Instance.carData.setCarUnlocked(carID, true, saveDatabaseNow);
		for (int i = 0; i < carList.Length; i++)
		{
			if (carList[i].carID == carID)
			{
				carList[i].isCarLocked = false;
			}
		}
	}

	public void setPlayerCarForGamePlay()
	{
		Management.Instance.game.vehicleManagerAdapter.selectVehicle(DataCenter.Instance.playerData.playerCar);
		setCar(false);
	}

	public void showNextCar()
	{
		previewCar(carPreviewIndex + 1);
	}

	public void showPreviousCar()
	{
		previewCar(carPreviewIndex - 1);
	}

	private void previewCar(int index)
	{
		carPreviewIndex = (index + carList.Length) % carList.Length;
		Management.Instance.game.vehicleManagerAdapter.selectVehicle(carList[carPreviewIndex].carID);
		carSelected.setAsGaragePreview(true);
		setCar(true);
	}

	/// <summary>
	/// Pays for the previewed car, unlocks it and makes it the player's car.
	/// </summary>
	public void buyCar()
	{
		if (carSelected.isCarLocked && Management.Instance.game.purchaseManager.purchase(carSelected.carCost))
		{
			unlockCar(carSelected.carID, true);
			selectCar();
		}
	}

	public void selectCar()
	{
		if (!carSelected.isCarLocked)
		{
			DataCenter.Instance.playerData.setPlayerCar(carSelected.carID, true);
			setCar(true);
		}
	}

	private void setCar(bool preview)
	{
		if (onSetCar != null)
		{
			onSetCar(carSelected, preview);
		}
	}
}
