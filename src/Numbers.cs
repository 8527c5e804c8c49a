/*
 * Static helpers for rounding up to multiples, computing progress fractions and computing
 * percentages.
 */
using UnityEngine;

public class Numbers : MonoBehaviour
{
	public Numbers ()
	{
	}

	public static int getNextNearestNumberDivisable(int number, int divisable)
	{
		int result = (int)(divisable * Mathf.Round((float)number/divisable));
		
		// Rounding can land at or below number, so one step is added: (7,5) gives 5 then 10,
		// (10,5) gives 15, and (8,5) gives 10.
		if(result <= number)
			result = result + divisable; // so that we always round it to upper digt
		
		return result;
	}

	public static float getProgressBarValue(int progressingNumber, int previousTarget, int currentTarget)
	{
		// The numerator is cast to float, so the division is floating-point; equal targets give
		// Infinity or NaN rather than an exception.
		return (float)(progressingNumber - previousTarget)/(currentTarget - previousTarget);
	}

	public static float getPercentage(float wholeNumber, float progress)
	{
		return 100.0f/wholeNumber * progress;
	}
}
