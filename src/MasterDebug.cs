using UnityEngine;

/// <summary>
/// The game's log: one switch for its own output, one for the engine's Debug output.
/// </summary>
public class MasterDebug
{
	public static bool isMasterLog = true;

	public static void log(string info)
	{
		if (isMasterLog)
		{
			Debug.Log(info);
		}
	}

	public static void setLogs(bool masterLog, bool debugLog)
	{
		isMasterLog = masterLog;
		Debug.unityLogger.logEnabled = debugLog;
	}
}
