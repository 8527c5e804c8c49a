/*
 * Formats integers with comma grouping in the invariant culture, so the output is the same on any
 * device; money also gets a dollar sign.
 */
using System.Globalization;

public class StringFormatter
{
	/// <summary>
	/// 12500 gives "$12,500".
	/// </summary>
	public static string getMoneyAsDollars(int money)
	{
		return "$" + getScore(money);
	}

	public static string getScore(int score)
	{
		return score.ToString("N0", CultureInfo.InvariantCulture);
	}
}
