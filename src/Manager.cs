/// <summary>
/// Loggable subclass with only an empty constructor; the manager classes derive from it.
/// </summary>
public class Manager : Loggable
{
    public Manager()
    {

    }
}
