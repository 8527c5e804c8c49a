/// <summary>
/// The set-up steps every mode shares, and the calculation run at each game end.
/// </summary>
public abstract class GamePlayModeCommonSetUp : Loggable
{
	public void setUp()
	{
		setUpManagers();
		setUpManagerSettings();
		setUpDetectors();
		setUpGameEnds();
		setUIGamePlayParts();
	}

	protected abstract void setUpManagers();
	protected abstract void setUpManagerSettings();
	protected abstract void setUpDetectors();
	protected abstract void setUpGameEnds();
	protected abstract void setUIGamePlayParts();

	public abstract void calculateGameEndings();
}
