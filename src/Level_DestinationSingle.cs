/*
 * Declares a destination level whose setup hooks do nothing and whose reset defers to Level.
 */
using UnityEngine.UI;
using UnityEngine;

public class Level_DestinationSingle : Level
{
	public override void setUpInitialsContinue()
	{
		
	}

	public override void setActiveLevelContinue(bool active)
	{
		
	}

	public override void resetContinue()
	{
		base.resetContinue ();	
	}
}
