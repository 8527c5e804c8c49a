/*
 * Manager with an eligible flag set by checkEligibility, which passes its concrete type's full
 * name to eligibility; saveData runs when the application quits.
 */
using UnityEngine;

public class IndividualManager : Manager, IEligible
{
	public Eligibility eligibility;
	public bool eligible = false;
	protected string eligibleText = "Eligible settings are not set, please check";

	public bool isEligible ()
	{
		return eligible;
	}

	public void checkEligibility()
	{
		eligible = eligibility.isEligible(this.GetType().ToString());
	}

	public virtual void saveData()
	{

	}

	public virtual void loadData()
	{

	}

	void OnApplicationQuit()
	{
		saveData();
	}
}
