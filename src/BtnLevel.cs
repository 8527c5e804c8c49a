/*
 * Level-select button: after a successful click it stores the play mode (plus its map and level,
 * only for PLAY_SELECTED) in the level manager, then starts a single-level destination game.
 */
using UnityEngine;


public class BtnLevel : ButtonLockable {

	public LevelData.Maps mapID;
	public LevelData.Levels levelID;


	public LevelManager.LevelPlay levelPlay;

	
	public override void btnClickSuccessful() {

		if (levelPlay == LevelManager.LevelPlay.PLAY_SELECTED) {

			Management.Instance.game.levelManager.mapIDSelected = mapID;
			Management.Instance.game.levelManager.levelIDSelected = levelID;

		}
		
		Management.Instance.game.levelManager.levelPlay = levelPlay;
	
		Management.Instance.game.gameStartManager.startGame (GamePlayModes.Mode.DESTINATION_SINGLE_LEVEL);
		

	}
	
	
}
