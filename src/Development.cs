/*
 * Base behaviour with empty overridable setup and reset hooks for subclasses.
 */
using UnityEngine;

public class Development : MonoBehaviour
{
    public Development()
    {

    }

	public virtual void setUpInitials()
	{

    }

    public virtual void reset()
	{
		
	}
}
