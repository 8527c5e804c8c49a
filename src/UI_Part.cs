/*
 * Base for a UI part whose hook methods subclasses override. setActivePart toggles every listed
 * sub-object and does nothing when the array is null or empty.
 */
using UnityEngine;

public class UI_Part : MonoBehaviour {

	public GameObject[] uiSubParts;

	public virtual void setUp()
	{
		
	}

	public virtual void updateUI()
	{
		
	}
	
	public virtual void reset()
	{
		
	}

	public void setActivePart(bool active)
	{
		if (uiSubParts != null && uiSubParts.Length > 0)
		{
			for (int a = 0; a < uiSubParts.Length; a++)
			{
				NGUITools.SetActive(uiSubParts[a].gameObject, active);
			}
		}
	}

	public virtual void setActivePartContinue(bool active)
	{

	}
}
