/*
 * Relays the end of result-screen animation stages as global events. Each public method logs its
 * own name and raises exactly one event through GlobalEventManager. There is one method for the
 * end of the result display, the rank disappearance, the Duanwei up and down animations, and the
 * Duanwei star up and down animations.
 */
using UnityEngine;
public class UIResultAnimEvent : MonoBehaviour
{
    public void OnResultShowEndEvent()
    {
        Debug.Log("OnResultShowEndEvent");
        // GetInstance is used here, unlike the teardown code elsewhere, so an event manager is
        // obtained even if none existed yet.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_RESULTSHOW_END);
    }
    public void OnRankDisapperEndEvent()
    {
        Debug.Log("OnRankDisapperEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_RANK_DISAPPEAR);
    }
    public void OnDuanweiUpEndEvent()
    {
        Debug.Log("OnDuanweiUpEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_DUANWEIUP_END);
    }
    public void OnDuanweiDownEndEvent()
    {
        Debug.Log("OnDuanweiDownEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_DUANWEIDOWN_END);
    }
    public void OnDuanweiStarUpEndEvent()
    {
        Debug.Log("OnDuanweiStarUpEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_DUANWEI_STAR_UP_END);
    }
    //掉落段位动画结束
    public void OnDuanweiStarDownEndEvent()
    {
        Debug.Log("OnDuanweiStarDownEndEvent");
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_DUANWEI_STAR_DOWN_END);
    }
}
