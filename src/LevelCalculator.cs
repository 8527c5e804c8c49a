/*
 * Turns the time left on the countdown into stars, score and cash for the finished level, keeping
 * the best star count and doubling cash when the double-cash item is bought.
 */
using UnityEngine;

public class LevelCalculator : MonoBehaviour
{
	public void calculateLevel(Map map, ref Level level)
	{
		//Get Percent Of Time Left
		float timeLeft = Management.Instance.gamePlay.timeManager.countDownTimer;
		float timeLeftPerc = Numbers.getPercentage (level.levelTime, timeLeft);
		level.levelTimeLeftPercentage = timeLeftPerc;

		//Set up Stars
		int stars = 0;

		if (timeLeftPerc > 75) {
			stars = 3;
		} else if (timeLeftPerc > 50) {
			stars = 2;
		} else if (timeLeftPerc > 10) {
			stars = 1;
		} else {
			stars = 0;
		}

		//1.Calculate Score
		level.levelScore = 100;
		level.levelScore += (int)(timeLeftPerc * 5);
		// Example: 80 percent left, level 2, map 1 gives 100 + 400 + 200 + 200 = 900, tripled for
		// three stars to 2700.
		level.levelScore += level.levelNumber * 100 + map.mapNumber * 200;
		if (stars > 1)
			level.levelScore *= stars;

		//2.Calculate Cash
		level.levelCash = 2500;
		level.levelCash += (int)(timeLeftPerc * 2);
		level.levelCash += level.levelNumber * 500 + map.mapNumber * 500;
		if (stars > 1)
			level.levelCash += (stars * 250);

		//3.Calculate Stars
		if (stars > level.levelStars)
			level.levelStars = stars;


		//Check it is double cash bou
		if (Management.Instance.game.storeManager.getStoreItemClassic (StoreData.Classic.DOUBLE_CASH).isBought == true)
		{
			level.levelCash *= 2;
		}
	}
}
