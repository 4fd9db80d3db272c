/*
 * A window with two tabs, daily tasks and achievements, plus four currency counters. Open
 * subscribes to global events, asks the player system for red point states, shows the chosen tab
 * and plays the open animation. Red point events then keep each tab's badge in sync, showing it
 * only on the tab that is not current, and property refresh events animate the counters. OnDestroy
 * removes every subscription made in Open.
 */
using ProtoBuf;
using System;
using UnityEngine;
using GSProto;

public class WildTaskScript : MonoBehaviour
{
    public WildAchievementScript mWildAchievement;

    public WildDayTaskScript mWildDayTask;

    public UILabel mLabelGold;

    public UILabel mLabelDiamond;

    public Animator mRoot;

    public UILabel mLabelSteel;

    public UILabel mLabelEnergy;

    /// <summary>
    /// Tab backgrounds are indexed by the tab enum's integer value, so the array order must match
    /// the enum.
    /// </summary>
    public GameObject[] mTabBgObjs;

    /// <summary>
    /// The current tab, read by SetDisplay and by the red point handlers.
    /// </summary>
    private enTypeWildTaskTab mEnType = enTypeWildTaskTab.enTypeWildTaskTab_Achievement;

    public GameObject AchievementRed;

    public GameObject DayTaskRed;

    public GameObject mGuideArrowObj;

    /// <summary>
    /// The last red states received, kept so a tab click can restore the other tab's badge.
    /// </summary>
    private bool bAchievementRed = false;

    private bool bDayTaskRed = false;

    /// <summary>
    /// Each event is unsubscribed before it is subscribed, so calling Open again on a live window
    /// does not register any handler twice.
    /// </summary>
    public void Open(enTypeWildTaskTab enType = enTypeWildTaskTab.enTypeWildTaskTab_DayTask)
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, HandleDayTaskRedPoint);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, HandleDayTaskRedPoint);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHDAILYTASK, HandlePlayerRefreshDailyTaskEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHDAILYTASK, HandlePlayerRefreshDailyTaskEvent);

        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);


        // This must be set before SetDisplay below, which reads it to pick the tab.
        mEnType = enType;

        // Zero is the achievement item type requested here, and it is the same value
        // HandleAchievementRedEvent accepts.
        int enAchievement = 0;
        // Red point requests go out only when an actor and its player system exist. The replies
        // come back through the events subscribed above.
        Actor ac = GameManager.GetInstance().GetActor();
        if (ac != null)
        {
            PlayerSystem psys = ac.GetSubSystem<PlayerSystem>();
            if (psys != null)
            {
                    psys.SendAchievementRedRequest(enAchievement);
                    psys.SendTaskRedRequest();
            }
        }

        SetDisplay();
        mRoot.Play("OpenWindow");
        // Calling the handler with no arguments passes event id 0, which sets the counters
        // directly instead of animating them.
        HandleCurrencyRefreshEvent();

        //强制不显示阿拉伯数字
        mLabelGold.mForceNoArabic = true;
        mLabelDiamond.mForceNoArabic = true;
        mLabelSteel.mForceNoArabic = true;
        mLabelEnergy.mForceNoArabic = true;
    }

    public void SetDisplay()
    {
        for (int i = 0; i < mTabBgObjs.Length; i++)
        {
            if (i == (int)mEnType)
            {
                mTabBgObjs[i].SetActive(true);
            }
            else
            {
                mTabBgObjs[i].SetActive(false);
            }
        }

        // Hide runs before Open so the other tab's panel is off when the chosen one opens. Enum
        // values other than these two change nothing here.
        switch (mEnType)
        {
            case enTypeWildTaskTab.enTypeWildTaskTab_Achievement:
                mWildDayTask.Hide();
                mWildAchievement.Open();
                break;
            case enTypeWildTaskTab.enTypeWildTaskTab_DayTask:
                mWildAchievement.Hide();
                mWildDayTask.Open();
                break;
        }
    }


    /// <summary>
    /// This badge sits on the day task tab and is shown only while achievements are current.
    /// Otherwise the state is stored for OnTab2Click.
    /// </summary>
    private void HandleDayTaskRedPoint(int iEventID, System.Object args)
    {
        EventArgs_DayTaskRedPoint arg = (EventArgs_DayTaskRedPoint)args;
        bDayTaskRed = arg.b;
        if (mEnType == enTypeWildTaskTab.enTypeWildTaskTab_Achievement)
        {
            DayTaskRed.SetActive(bDayTaskRed);
        }
    }

    //成就小红点
    private void HandleAchievementRedEvent(int iEventID, System.Object args)
    {
        EventArgs_AchievementeRed arg = (EventArgs_AchievementeRed)args;
        int Achievement = 0;
        // Only reports for item type 0 are applied. The badge shows at once only while the day
        // task tab is current, and OnTab1Click restores it later.
        if (arg.data.iAchievementItemType == Achievement)
        {
            bAchievementRed = arg.data.bIsRed;
            if (mEnType == enTypeWildTaskTab.enTypeWildTaskTab_DayTask)
            {
                AchievementRed.SetActive(bAchievementRed);
            }
        }
    }


    /// <summary>
    /// Closing goes through the singleton's pop, which destroys the window only if the cache
    /// manager allows it.
    /// </summary>
    public void OnCloseClick()
    {
        WildTaskSgl.PopHidden();
    }

    /// <summary>
    /// Switching to day tasks clears that tab's badge and restores the achievement badge from the
    /// stored state.
    /// </summary>
    public void OnTab1Click()
    {
        mEnType = enTypeWildTaskTab.enTypeWildTaskTab_DayTask;
        SetDisplay();
        DayTaskRed.SetActive(false);
        AchievementRed.SetActive(bAchievementRed);

    }

    /// <summary>
    /// Mirror of OnTab1Click for the achievement tab.
    /// </summary>
    public void OnTab2Click()
    {
        mEnType = enTypeWildTaskTab.enTypeWildTaskTab_Achievement;
        SetDisplay();
        DayTaskRed.SetActive(bDayTaskRed);
        AchievementRed.SetActive(false);
    }

    /// <summary>
    /// Raises a global shop event carrying the gold type; this window does not react to it itself.
    /// </summary>
    public void OnGetMoreGoldClick()
    {
        EventArgs_MainTap_ChangeEnType clickArgs = new EventArgs_MainTap_ChangeEnType();
        clickArgs.enShopType = enMessageGetMoreType.enType_Gold;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, clickArgs);
    }

    /// <summary>
    /// Same as the gold click, with the diamond type.
    /// </summary>
    public void OnGetMoreDiomondClick()
    {
        EventArgs_MainTap_ChangeEnType clickArgs = new EventArgs_MainTap_ChangeEnType();
        clickArgs.enShopType = enMessageGetMoreType.enType_Diamond;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_SHOPTOBOTTOM, clickArgs);
    }

    /// <summary>
    /// Event id 0 means a direct call from Open and sets each counter instantly. Any other id
    /// animates the counter with a sound: the gem sound for diamonds and the coin sound for the
    /// others. A label without the animation component is skipped.
    /// </summary>
    private void HandleCurrencyRefreshEvent(int iEventID = 0, System.Object args = null)
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData playInfoData = actor.GetPlayInfoData();
            if (playInfoData != null)
            {
                WildNumAnimationScript wildNumAnimationScript = mLabelGold.GetComponent<WildNumAnimationScript>();
                if (wildNumAnimationScript != null)
                {
                    if (iEventID == 0)
                    {
                        wildNumAnimationScript.SetCurNum(playInfoData.mGold);
                    }
                    else
                    {
                        wildNumAnimationScript.SetNum(playInfoData.mGold, enSound.KEY_COIN);
                    }
                }

                wildNumAnimationScript = mLabelDiamond.GetComponent<WildNumAnimationScript>();
                if (wildNumAnimationScript != null)
                {
                    if (iEventID == 0)
                    {
                        wildNumAnimationScript.SetCurNum(playInfoData.mDiamond);
                    }
                    else
                    {
                        wildNumAnimationScript.SetNum(playInfoData.mDiamond, enSound.KEY_GEM);
                    }
                }

                wildNumAnimationScript = mLabelSteel.GetComponent<WildNumAnimationScript>();
                if (wildNumAnimationScript != null)
                {
                    if (iEventID == 0)
                    {
                        wildNumAnimationScript.SetCurNum(playInfoData.mIron);
                    }
                    else
                    {
                        wildNumAnimationScript.SetNum(playInfoData.mIron, enSound.KEY_COIN);
                    }
                }

                wildNumAnimationScript = mLabelEnergy.GetComponent<WildNumAnimationScript>();
                if (wildNumAnimationScript != null)
                {
                    if (iEventID == 0)
                    {
                        wildNumAnimationScript.SetCurNum(playInfoData.mSource);
                    }
                    else
                    {
                        wildNumAnimationScript.SetNum(playInfoData.mSource, enSound.KEY_COIN);
                    }
                }
            }
        }
    }


    private void HandlePlayerRefreshDailyTaskEvent(int iEventID, System.Object args)
    {
        EventArgs_PlayerDailyTaskQueue queue = (EventArgs_PlayerDailyTaskQueue)args;

        if (queue.data != null)
        {

        }
    }


    private void HandlePlayerRefreshAchievementEvent(int iEventID, System.Object args)
    {
        EventArgs_PlayerAchievemnetQueue queue = (EventArgs_PlayerAchievemnetQueue)args;

        if (queue.data != null)
        {

        }
    }


    /// <summary>
    /// GetInstanceWithoutCreate is used so teardown never creates a new event manager. If none
    /// exists, the unsubscribes are skipped.
    /// </summary>
    void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_DAYTASK_REDPOINT, HandleDayTaskRedPoint);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_ACHIEVEMENTRED, HandleAchievementRedEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleCurrencyRefreshEvent);

            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHDAILYTASK, HandlePlayerRefreshDailyTaskEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERINFO_REFRESHACHIEVEMENT, HandlePlayerRefreshAchievementEvent);
        }
        mWildAchievement = null;
        mWildDayTask = null;
        for (int i = 0; i < mTabBgObjs.Length; i++)
        {
            mTabBgObjs[i] = null;
        }
        mTabBgObjs = null;
        mRoot = null;
        mLabelGold = null;
        mLabelDiamond = null;
        mLabelSteel = null;
        mLabelEnergy = null;
        mGuideArrowObj = null;
    }
}
