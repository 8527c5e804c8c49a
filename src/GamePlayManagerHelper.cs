/*
 * Manager subclass with empty virtual setup and update hooks to override.
 */
using UnityEngine;

public class GamePlayManagerHelper : Manager
{
    public GamePlayManagerHelper()
	{

	}

	public virtual void setUpInitials()
	{
		
	}

	protected virtual void updateManager()
	{
		
	}
}
