/*
 * Lists the kinds of gameplay UI part, with NONE first. Parts assign one of these in setUp as
 * their uiGamePlayPartType.
 */
using UnityEngine;

public class UI_GamePlays {
	
	public enum Part {NONE,
		
		TELEMETRY, 
		PLAYER, 
		VEHICLE_CONTROLS,
		TAXI,
		DRIFT,
		MENU_BUTTONS,
		FREE,
		QUEST_INFO,
		NEAR_MISS,
		CHALLANGE_COMMONS,
		PARK_INDICATOR,
		CRASH,
		VEHICLE_CONTROLS_PARK,
		VEHICLE_CONTROLS_DRIFT,
		TODAY_MISSION,
		DESTINATION_ENDLESS,
		DESTINATION_SINGLE
	};
}
