/// <summary>
/// A game manager that adds nothing to what it inherits.
/// </summary>
public class PerformanceManager : GameManager
{
}
