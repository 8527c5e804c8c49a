/*
 * Loggable base that is active by default; subclasses must implement subscribing and unsubscribing
 * events.
 */
using UnityEngine;

public abstract class IndividualManagerController : Loggable
{
	public bool isActive = true;

	public virtual void setUpInitials()
	{
	}

	public abstract void subscribeEvents();
	public abstract void unSubscribeEvents();
}
