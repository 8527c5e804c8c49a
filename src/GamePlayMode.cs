/// <summary>
/// A way to play: the common set-up steps first, then the mode's own, in the order managers, manager
/// settings, detectors, game ends and UI parts.
/// </summary>
public class GamePlayMode : Loggable
{
	public GamePlayModes.Mode mode;
	public GamePlayModeCommonSetUp commonSetUp;

	public void setUp()
	{
		commonSetUp.setUp();

		setUpSpeicalManagers();
		setUpSpecialManagerSettings();
		setUpSpecialDetectors();
		setUpSpecialGameEnds();
		setUpSpecialUIGamePlayParts();
	}

	protected virtual void setUpSpeicalManagers()
	{
	}

	protected virtual void setUpSpecialManagerSettings()
	{
	}

	protected virtual void setUpSpecialDetectors()
	{
	}

	protected virtual void setUpSpecialGameEnds()
	{
	}

	protected virtual void setUpSpecialUIGamePlayParts()
	{
	}

	public virtual void setUpAfterTimeScaleToOne()
	{
	}
}
