/// <summary>
/// Common setup whose every step and ending calculation does nothing.
/// </summary>
public class CommonSetUp_All : GamePlayModeCommonSetUp
{
	protected override void setUpManagers()
	{
		//Do Nothing
	}

	protected override void setUpManagerSettings()
	{
		//Do Nothing
	}

	protected override void setUpDetectors()
	{
		//Do Nothing
	}

	protected override void setUpGameEnds()
	{
		//Do Nothing
	}

	protected override void setUIGamePlayParts()
	{
		//Do Nothing
	}

	public override void calculateGameEndings()
	{
		//Do Nothing
	}
}
