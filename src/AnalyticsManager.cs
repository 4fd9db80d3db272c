using UnityEngine;
using GSProto;

/// <summary>
/// 统计事件
/// Game events for the analytics. No analytics service is connected here, so the events are
/// written to the log.
/// </summary>
public class AnalyticsManager : LMMonoSignleton<AnalyticsManager>
{
    public void Event(string strEvent)
    {
        Debug.Log("Analytics " + strEvent);
    }

    public void Event(string strEvent, string strValue)
    {
        Debug.Log("Analytics " + strEvent + " : " + strValue);
    }

    public void PlayBattleEvent(RoomGameRule rule)
    {
        Event("PlayBattle", rule.ToString());
    }

    public void PlayBattleHeroEvent(RoomGameRule rule, string strTankID)
    {
        Event("PlayBattleHero", rule.ToString() + " " + strTankID);
    }
}
