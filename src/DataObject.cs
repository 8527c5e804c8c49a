/// <summary>
/// Base of the data files: load, save and the reset before a new game run through the subclass hooks.
/// </summary>
public class DataObject
{
	public void load()
	{
		loadData();
	}

	public void save()
	{
		saveData();
	}

	public void resetForNewGame()
	{
		resetForNewGameData();
	}

	protected virtual void loadData()
	{
	}

	protected virtual void saveData()
	{
	}

	protected virtual void resetForNewGameData()
	{
	}
}
