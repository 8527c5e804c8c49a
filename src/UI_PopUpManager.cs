/// <summary>
/// Keeps at most one pop-up tracked as open. setUpInitials sets up and hides every pop-up, setPopUp
/// closes the open one before showing those of the asked type, and closeCurrentPopUp hides it and
/// forgets it.
/// </summary>
public class UI_PopUpManager : UI_Manager
{
	public UI_PopUp[] uiPopUpList;
	public UI_PopUp currentPopUp;

	public override void setUpInitials()
	{
		for (int i = 0; i < uiPopUpList.Length; i++)
		{
			uiPopUpList[i].setUpInitials();
			uiPopUpList[i].setActivePopUp(false);
		}
	}

	public void setPopUp(UI_PopUps.PopUp popUpType)
	{
		closeCurrentPopUp();

		for (int i = 0; i < uiPopUpList.Length; i++)
		{
			if (uiPopUpList[i].uiPopUpType == popUpType)
			{
				currentPopUp = uiPopUpList[i];
				currentPopUp.setActivePopUp(true);
			}
		}
	}

	public void closeCurrentPopUp()
	{
		if (currentPopUp != null)
		{
			currentPopUp.setActivePopUp(false);
			currentPopUp = null;
		}
	}
}
