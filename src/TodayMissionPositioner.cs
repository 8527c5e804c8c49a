/*
 * Declares an empty helper subclass of GamePlayManagerHelper without members.
 */
using UnityEngine;

public class TodayMissionPositioner : GamePlayManagerHelper
{
}
