/// <summary>
/// The two app states, development or publish, that AppInfo's state field holds.
/// </summary>
public class AppStates
{
	public enum State
	{
		DEVELOPMENT,
		PUBLISH
	}
}
