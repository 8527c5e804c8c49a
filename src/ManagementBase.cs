 using UnityEngine;

//NOTE: ALL IDEA BEHIND THIS IS TO MAKE live easy and reuseable for developement: 
//	I guess you wont' need it, then do not use it! but NOTE if you do, then adapt it.

public class ManagementBase : Manager
{
	/// <summary>
	/// Optional shared base for coordinating managers; subclasses fill in the empty hooks.
	/// </summary>
	public ManagementBase ()
	{

	}

	public virtual void setUpInitials()
	{
	
	}

	public virtual void updateGameEndData()
	{
		
	}

    public virtual void resetManagers()
	{
		
	}
}
