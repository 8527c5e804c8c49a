/// <summary>
/// A button that does its job only while unlocked.
/// </summary>
public class ButtonLockable : ButtonManuel
{
	public bool isLocked;

	public override void btnClick()
	{
		if (!isLocked)
		{
			btnClickSuccessful();
		}
	}

	public virtual void btnClickSuccessful()
	{
	}
}
