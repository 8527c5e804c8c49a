/// <summary>
/// Base for the UI managers; both steps do nothing unless a subclass overrides them.
/// </summary>
public class UI_Manager : Loggable
{
	public virtual void setUpInitials()
	{
	}

	public virtual void reset()
	{
	}
}
