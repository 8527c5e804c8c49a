/*
 * Manager subclass offering empty virtual setup, end-of-game and reset hooks.
 */
using UnityEngine;

public class GameManager : Manager
{
    public GameManager()
	{

	}

	public virtual void setUpInitials()
	{

	}

	public virtual void updateGameEndData()
	{
		
	}

    public virtual void reset()
	{
		
	}

}
