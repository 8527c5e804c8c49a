/// <summary>
/// A button of the map screen; the scene wires what its click does.
/// </summary>
public class BtnMap : ButtonManuel
{
}
