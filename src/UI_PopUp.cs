/*
 * Base class for a pop-up. setActivePopUp runs the before-hook, toggles the container, then runs
 * the after-hook, popUpOpened or popUpClosed, and a static event carrying the pop-up type, which
 * listeners receive for every pop-up.
 */
using UnityEngine;

public class UI_PopUp : Loggable {

	public delegate void UIPopPupOpenEventHandler(UI_PopUps.PopUp uiPopUpType);
	public delegate void UIPopPupCloseEventHandler(UI_PopUps.PopUp uiPopUpType);
	public static event UIPopPupOpenEventHandler onUIPopUpOpened;
	public static event UIPopPupCloseEventHandler onUIPopUpClosed;

	public UI_PopUps.PopUp uiPopUpType;
	public GameObject mainContainer;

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
	
	public void setActivePopUp(bool active)
	{
		if (active)
		{
			setUpBeforeEnable();
		}
		else
		{
			setUpBeforeDisable();
		}
		
		NGUITools.SetActive(mainContainer, active);
		
		if (active)
		{
			setUpAfterEnable();
			popUpOpened();
			// The event fires after the subclass hooks, so listeners see a pop-up that is already
			// set up. updateUI follows only on open.
			if (onUIPopUpOpened != null) { onUIPopUpOpened(uiPopUpType); }	
				
			updateUI();
		}
		else
		{
			setUpAfterDisable();
			popUpClosed();
			if (onUIPopUpClosed != null) { onUIPopUpClosed(uiPopUpType); }
		}
	}
	
	protected virtual void popUpOpened()
	{
	}
	
	protected virtual void popUpClosed()
	{
	}

	/// <summary>
	/// isLog is inherited from Loggable.
	/// </summary>
	protected void log(string info)
	{
		if (isLog)
		{
			MasterDebug.log ("UI_PopUp ( " + uiPopUpType.ToString() + " ): " + info);
		}
	}	
}
