/// <summary>
/// A part of the play screen; setting it up shows it.
/// </summary>
public class UI_GamePlayPart : UI_Part
{
	public UI_GamePlays.Part uiGamePlayPartType;

	public override void setUp()
	{
		setActivePartContinue(true);
	}
}
