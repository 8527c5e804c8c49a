/// <summary>
/// On click, buys the car when actionType is BUY_CAR; any other value selects it.
/// </summary>
public class BtnGarage : ButtonManuel
{
	public enum ActionType
	{
		SELECT_CAR,
		BUY_CAR,
	}

	public ActionType actionType;

	public override void btnClick()
	{
		if (actionType == ActionType.BUY_CAR)
		{
			Management.Instance.game.garageManager.buyCar();
		}
		else
		{
			Management.Instance.game.garageManager.selectCar();
		}
	}
}
