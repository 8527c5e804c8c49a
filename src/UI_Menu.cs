/*
 * Base class for a menu whose subclasses override the hook methods. setActiveMenu toggles the
 * container, calls those hooks around it, then raises a static open or close event shared by every
 * menu instance.
 */
using UnityEngine;

public class UI_Menu : MonoBehaviour {

	public delegate void UIMenuOpenEventHandler(UI_Menus.Menu uiMenuType);
	public delegate void UIMenuCloseEventHandler(UI_Menus.Menu uiMenuType);
	public static event UIMenuOpenEventHandler onUIMenuOpened;
	public static event UIMenuCloseEventHandler onUIMenuClosed;

	public UI_Menus.Menu uiMenuType;
	public GameObject mainContainer;

	public bool isLog = true;

	public virtual void setUpInitials()
	{
	}

	public virtual void setUpBeforeEnable()
	{

	}

	public virtual void setUpAfterEnable()
	{
		
	}

	public virtual void setUpBeforeDisable()
	{
		
	}
	
	public virtual void setUpAfterDisable()
	{

	}

	public virtual void updateUI()
	{
	}
	
	public virtual void reset()
	{

	}

	public virtual void refresh()
	{
		
	}

	public void setActiveMenu(bool active)
	{
		if (active)
		{
			setUpBeforeEnable();
		}
		else
		{
			setUpBeforeDisable();
		}

		// Before-hooks run while the container still has its old state, and after-hooks run once
		// it has switched.
		NGUITools.SetActive(mainContainer, active);

		if (active)
		{
			setUpAfterEnable();
			menuOpened();
			if (onUIMenuOpened != null) { onUIMenuOpened(uiMenuType); }
				
			// updateUI runs last on open, after listeners have reacted. Closing never refreshes.
			updateUI();
		}
		else
		{
			setUpAfterDisable();
			menuClosed();
			if (onUIMenuClosed != null) { onUIMenuClosed(uiMenuType); }
		}
	}

	protected virtual void menuOpened()
	{
	}

	protected virtual void menuClosed()
	{
	}

	protected void log(string info)
	{
		if (isLog)
		{
			MasterDebug.log ("UI_Menu ( " + uiMenuType.ToString() + " ): " + info);
		}
	}
}
