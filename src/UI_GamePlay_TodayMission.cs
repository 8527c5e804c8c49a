/*
 * Daily mission panel. It subscribes to the mission manager's static started, completed and
 * waiting events for its whole lifetime, from Awake to OnDestroy. Each event overwrites all three
 * labels.
 */
using UnityEngine;

public class UI_GamePlay_TodayMission : UI_GamePlayPart {
	public UILabel lblHeadline;
	public UILabel lblDescription;
	public UILabel lblValue;
	
	public override void setUp ()
	{
		uiGamePlayPartType = UI_GamePlays.Part.TODAY_MISSION;
	}
	
	// Use this for initialization
	void Awake () {
		
		TodayMissionManager.onTodayMissionStarted += todayMissionStarted;
		TodayMissionManager.onTodayMissionCompleted += todayMissionCompleted;
		TodayMissionManager.onTodayMissionWaiting += todayMissionWaiting;
	}
	
	void OnDestroy () {
		TodayMissionManager.onTodayMissionStarted -= todayMissionStarted;
		TodayMissionManager.onTodayMissionCompleted -= todayMissionCompleted;
		TodayMissionManager.onTodayMissionWaiting -= todayMissionWaiting;
	}
	
	/// <summary>
	/// A started mission fills the headline and description and shows its reward formatted as
	/// dollars.
	/// </summary>
	public void todayMissionStarted(TodayMission tm){
		lblHeadline.text = tm.headline;
			lblDescription.text = tm.description;
		lblValue.text = StringFormatter.getMoneyAsDollars( tm.reward);
	}
	
	public void todayMissionCompleted(){
		// The completed and waiting states clear the value label, so no earlier reward stays on
		// screen.
		lblHeadline.text = "Today's mission completed!" ;
		lblDescription.text = "Next mission in 2 hours";
		lblValue.text = string.Empty;
	}
	public void todayMissionWaiting(){
		lblHeadline.text = "Waiting next today's mission" ;
		lblDescription.text = "Next mission in 2 hours";
		lblValue.text = string.Empty;
	}
}
