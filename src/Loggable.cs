using UnityEngine;

/// <summary>
/// Base of the game's behaviours that log; log prefixes the type name and prints through MasterDebug
/// while isLog is set.
/// </summary>
public class Loggable : MonoBehaviour
{
	public bool isLog = true;

	protected void log(string info)
	{
		logWithName(GetType().ToString(), info);
	}

	public virtual void logWithName(string name, string info)
	{
		if (isLog)
		{
			MasterDebug.log(name + ": " + info);
		}
	}
}
