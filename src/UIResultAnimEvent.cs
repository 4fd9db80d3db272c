using UnityEngine;
/// <summary>
/// Animation-event hooks. Each name must match the event set on an animation clip, and each one
/// only raises the matching global event.
/// </summary>
public class UIResultAnimEvent : MonoBehaviour
{
    public void OnResultShowEndEvent()
    {
        Debug.Log("OnResultShowEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)enGameEvent.enGameEvent_Rank_AnimResultShowEnd);
    }
    public void OnRankDisapperEndEvent()
    {
        Debug.Log("OnRankDisapperEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)enGameEvent.enGameEvent_Rank_AnimRankDisappearEnd);
    }
    public void OnDuanweiUpEndEvent()
    {
        Debug.Log("OnDuanweiUpEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)enGameEvent.enGameEvent_Rank_AnimDuanweiUpEnd);
    }
    public void OnDuanweiDownEndEvent()
    {
        Debug.Log("OnDuanweiDownEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)enGameEvent.enGameEvent_Rank_AnimDuanweiDownEnd);
    }
    public void OnDuanweiStarUpEndEvent()
    {
        Debug.Log("OnDuanweiStarUpEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)enGameEvent.enGameEvent_Rank_AnimDuanweiStarUpEnd);
    }
    //掉落段位动画结束
    public void OnDuanweiStarDownEndEvent()
    {
        Debug.Log("OnDuanweiStarDownEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)enGameEvent.enGameEvent_Rank_AnimDuanweiStarDownEnd);
    }
}
