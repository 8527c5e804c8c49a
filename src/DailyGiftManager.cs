/// <summary>
/// A GameManager with no members of its own.
/// </summary>
public class DailyGiftManager : GameManager
{
}
