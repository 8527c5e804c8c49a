/*
 * Shows one reward's texts, money, progress and earned mark. setDefault blanks every label,
 * empties the bar and hides the mark.
 */
using UnityEngine;

/// <summary>
/// A row of the rewards menu.
/// </summary>
public class UI_Reward_Template : MonoBehaviour
{
	public Reward dataObject;

	public UILabel lblHeadline;
	public UILabel lblDescription;
	public UILabel lblValueDescription;
	public UILabel lblRewardMoney;
	public UIProgressBar progressBar;
	public GameObject earned;

	public void setDefault()
	{
		lblHeadline.text = string.Empty;
		lblDescription.text = string.Empty;
		lblValueDescription.text = string.Empty;
		lblRewardMoney.text = string.Empty;
		progressBar.value = 0;
		NGUITools.SetActive(earned, false);
	}

	public void setEarned(bool isEarned)
	{
		NGUITools.SetActive(earned, isEarned);
	}

	public void setLabels(string headline, string description, string valueDescription, int rewardMoney, string rewardString)
	{
		lblHeadline.text = headline;
		lblDescription.text = description;
		lblValueDescription.text = valueDescription;
		// The money is formatted as dollars with rewardString appended directly, so 500 with an
		// empty rewardString shows "$500".
		lblRewardMoney.text = StringFormatter.getMoneyAsDollars(rewardMoney) + rewardString;
	}

	public void setProgressBarValue(float value)
	{
		progressBar.value = value;
	}
}
