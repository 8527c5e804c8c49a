/*
 * Single-level destination HUD that shows map name, level number and countdown. It sets the icon's
 * fill to the countdown timer divided by the level's time.
 */
using UnityEngine;

public class UI_GamePlay_DestinationSingle : UI_GamePlayPart {
	public UILabel lblMap;
	public UILabel lblLevel;
	public UILabel lblCountdown;
	public UISprite spriteIcon;
	
	
	public override void updateUI ()
	{
		lblMap.text = Management.Instance.game.levelManager.currentMap.mapName;
		lblLevel.text = Management.Instance.game.levelManager.currentLevel.levelNumber.ToString();
		lblCountdown.text = Management.Instance.gamePlay.timeManager.getCountDownAsString();
		spriteIcon.fillAmount = Management.Instance.gamePlay.timeManager.countDownTimer/ Management.Instance.game.levelManager.currentLevel.levelTime;
	}
	
}
