/*
 * Frame-driven gameplay base: run calls setUpBeforeRun and then sets isActive. Once active, Update
 * calls updateManager every frame and updateManagerInterval about every intervalTime seconds.
 * reset stops both and clears the timer.
 */
using UnityEngine;

public class GamePlayManager : Manager
{
	public bool isActive = false;

	public float intervalTime = 1;
	private float intervaltimer;

    public GamePlayManager()
	{

	}

	public virtual void setUpInitials()
	{
	
	}

	protected virtual void setUpBeforeRun()
	{

	}

	public void run()
	{
		//run startup;
		setUpBeforeRun();

		isActive = true;
	}

	public virtual void updateGameEndData()
	{
		
	}

    public virtual void reset()
	{
		isActive = false;

		intervaltimer = 0;
	}
	
	void Update () 
	{
		if (isActive)
		{
			updateManager();   

			intervaltimer += Time.deltaTime;
			if(intervaltimer > intervalTime)
			{
				updateManagerInterval();
				// Resetting to 0 drops any overshoot; with intervalTime 1 and 0.4 s frames, the
				// timer reaches 1.2 and fires on the third frame.
				intervaltimer = 0;
			}
		}

	}



	protected virtual void updateManager()
	{

	}

	protected virtual void updateManagerInterval()
	{

	}
}
