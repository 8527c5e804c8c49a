/*
 * Collects the Development components on this object's direct children, setting each one up as it
 * is found, and later resets the collected ones in the same order.
 */
using System.Collections.Generic;

/// <summary>
/// Sets up and resets the development tools under it.
/// </summary>
public class DevelopmentManager : GameManager
{
	public List<Development> developmentList;

	public override void setUpInitials()
	{
		developmentList = new List<Development>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Development development = transform.GetChild(i).GetComponent<Development>();
			// Children without a Development component are skipped, so the list can be shorter
			// than childCount.
			if (development != null)
			{
				development.setUpInitials();
				developmentList.Add(development);
			}
		}
	}

	public override void reset()
	{
		for (int i = 0; i < developmentList.Count; i++)
		{
			developmentList[i].reset();
		}
	}
}
