/*
 * Base class for a screen. setActiveScreen toggles the container and raises a static open or close
 * event with the screen type. It calls none of setUp, updateUI, screenOpened or screenClosed
 * itself.
 */
using UnityEngine;

public class UI_Screen : MonoBehaviour {

	public delegate void UIScreenOpenEventHandler(UI_Screens.Screen uiScreenType);
	public delegate void UIScreenCloseEventHandler(UI_Screens.Screen uiScreenType);
	public static event UIScreenOpenEventHandler onUIScreenOpened;
	public static event UIScreenCloseEventHandler onUIScreenClosed;

	public UI_Screens.Screen uiScreenType;
	public GameObject mainContainer;

	public virtual void setUp()
	{
	}

	public virtual void updateUI()
	{
	}

	public virtual void reset()
	{
	}

	public virtual void screenOpened()
	{
	}

	public virtual void screenClosed()
	{
	}

	public void setActiveScreen(bool active)
	{
		// Uses plain SetActive rather than NGUITools, and the container switches before any
		// listener is told.
		mainContainer.SetActive (active);
		if (active) 
		{
			if (onUIScreenOpened != null)
			{
				onUIScreenOpened (uiScreenType);
			}
		} 
		else 
		{
			if (onUIScreenClosed != null)
			{
				onUIScreenClosed (uiScreenType);
			}
		}
	}

	protected void log(string info)
	{
		MasterDebug.log ("UIScreen ( " + uiScreenType.ToString() + " ): " + info);
	}
}
