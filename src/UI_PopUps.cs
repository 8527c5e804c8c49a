/// <summary>
/// The pop-up types that UI_PopUpManager.setPopUp looks up.
/// </summary>
public class UI_PopUps
{
	public enum PopUp
	{
		NONE,
		RATE,
	}
}
