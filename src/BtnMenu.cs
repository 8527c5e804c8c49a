/// <summary>
/// On click, switches the main UI to the menu set in the scene.
/// </summary>
public class BtnMenu : ButtonManuel
{
	public UI_Menus.Menu menu;

	public override void btnClick()
	{
		UI_MainManager.Instance.setMenu(menu);
	}
}
