using UnityEngine;

/// <summary>
/// The app's store and state, set in the scene.
/// </summary>
public class AppInfo : MonoBehaviour
{
	public static AppInfo Instance;

	public Stores.Store store;
	public AppStates.State state;

	void Awake()
	{
		Instance = this;
	}
}
