/*
 * Drift HUD. setActivePartContinue shows or hides the equalizer and both timer groups and loads
 * the two sliders from the drift manager. updateUI rewrites the current drift time, session best,
 * all-time best and the money labels on every call.
 */
using UnityEngine;

public class UI_GamePlay_Drift : UI_GamePlayPart {
	public GameObject driftEqualizer;
	public GameObject driftTimer;
	public GameObject driftTimer2;
	public UISlider sliderDriveSlip;
	public UISlider sliderTcRatio;
	public UILabel lblDriftTimer;
	public UILabel lblDriftTimerBestNow;
	public UILabel lblDriftTimerBestAllTime;

	public UILabel lblDriftMoneyEarned;
	public UILabel lblDriftMoney;
	public UILabel lblTotalMoney;

	public override void setActivePartContinue (bool active)
	{
		NGUITools.SetActive(driftEqualizer.gameObject,active);
		
		NGUITools.SetActive(driftTimer.gameObject,active);
		NGUITools.SetActive(driftTimer2.gameObject,active);
		
		
		// The sliders are refreshed whether the part is being shown or hidden, so they hold the
		// drift manager's current ratios either way.
		sliderTcRatio.value = Management.Instance.gamePlay.driftManager.getProgressBarTcRatio();
		sliderDriveSlip.value = Management.Instance.gamePlay.driftManager.getProgressBarDriveSlip();
		
		
		
	}
	
	
	public override void setUp ()
	{
		base.setUp ();
		uiGamePlayPartType = UI_GamePlays.Part.DRIFT;
	}
	
	public override void updateUI ()
	{
		// Times use one decimal plus "s", so 3.46 shows as "3.5s". The drift money labels use the
		// same one-decimal format after "$".
		lblDriftTimer.text = Management.Instance.gamePlay.driftManager.driftTime.ToString("0.0") +"s";
		lblDriftTimerBestNow.text = Management.Instance.gamePlay.driftManager.bestDriftTime.ToString("0.0") +"s";
		lblDriftTimerBestAllTime.text = (DataCenter.Instance.gameData.bestDriftTime).ToString("0.0")+"s";
		
		lblDriftMoney.text ="$"+Management.Instance.gamePlay.driftManager.driftMoney.ToString("0.0");
		
		lblDriftMoneyEarned.text ="$"+ Management.Instance.gamePlay.driftManager.driftMoneyEarned.ToString("0.0");
		
		lblTotalMoney.text = StringFormatter.getMoneyAsDollars(DataCenter.Instance.gameData.totalMoney);
		
	}
	

}
