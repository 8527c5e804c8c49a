/*
 * Tracks which of the scene's game ends a mode has turned on. useGameEnd subscribes a matching end
 * and records it, and reset unsubscribes every recorded end and empties the record.
 */
using System.Collections.Generic;

/// <summary>
/// Subscribes the game ends a mode uses, and unsubscribes them on reset.
/// </summary>
public class GameEndManager : GamePlayManager
{
	public GameEnd[] gameEndList;

	public List<GameEnd> gameEndsInUseList = new List<GameEnd>();

	public void useGameEnd(GameEnds.End gameEndType)
	{
		for (int i = 0; i < gameEndList.Length; i++)
		{
			// Only the first matching end that is not already in use gets subscribed, so asking
			// again for a type in use does nothing unless another entry shares that type.
			if (gameEndList[i].gameEndType == gameEndType && !gameEndsInUseList.Contains(gameEndList[i]))
			{
				gameEndList[i].subscribeEvents();
				gameEndsInUseList.Add(gameEndList[i]);
				return;
			}
		}
	}

	public override void reset()
	{
		base.reset();

		for (int i = 0; i < gameEndsInUseList.Count; i++)
		{
			gameEndsInUseList[i].unsubscribeEvents();
		}
		gameEndsInUseList.Clear();
	}
}
