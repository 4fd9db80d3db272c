/*
 * Drives a level-up upgrade picker. It listens on the global event manager for a choice offer and
 * for the confirmed choice, fills one slot per offered upgrade, slides the panel in, and sends a
 * clicked upgrade ID through the local actor's TankSystem. While a selection is on screen
 * (bIsSelecting), a newer offer is parked in mPendingData. On confirmation the panel slides out
 * and the parked offer becomes current. One second later the flag clears and that offer, if any,
 * is shown. The delayed hint and that follow-up both use Invoke, and each CancelInvoke drops
 * whichever is pending.
 */
using UnityEngine;

public class SelectLevelPropertyScript : MonoBehaviour 
{
    public GameObject[] mGameObjs;
    public UISprite[] mSpriteIcons;
    public UILabel[] mLabelTexts;
    public UILabel[] mLabelNums;
    public GameObject mPropertyObj;
    bool bIsSelecting = false;
    /// <summary>
    /// Offer currently shown and indexed by the click handlers; on confirmation it is replaced by
    /// mPendingData, which may be null.
    /// </summary>
    GSProto.CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC mData = null;
    GSProto.CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC mPendingData = null;

    void OnDestroy()
    {
        CancelInvoke();
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent(
                    (int)GlobalEventDef.EVENT_LEVELUP_SELECTPROPERTY,
                    HandleSelectLevelPropertyEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent(
                    (int)GlobalEventDef.EVENT_LEVELUP_SELECTPROPERTY_FINISH,
                    HandleSelectLevelPropertyFinishEvent);
        }
        for (int i = 0; i < mGameObjs.Length; i++)
        {
            mGameObjs[i] = null;
        }
        mGameObjs = null;
        for (int i = 0; i < mSpriteIcons.Length; i++)
        {
            mSpriteIcons[i] = null;
        }
        mSpriteIcons = null;
        for (int i = 0; i < mLabelTexts.Length; i++)
        {
            mLabelTexts[i] = null;
        }
        mData = null;
        mPropertyObj = null;
        for (int i = 0; i < mLabelNums.Length; i++)
        {
            mLabelNums[i] = null;
        }
        mLabelNums = null;
    }

    void Start () 
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent(
            (int)GlobalEventDef.EVENT_LEVELUP_SELECTPROPERTY,
            HandleSelectLevelPropertyEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent(
            (int)GlobalEventDef.EVENT_LEVELUP_SELECTPROPERTY_FINISH,
            HandleSelectLevelPropertyFinishEvent);
    }

    public void OnUpPropertyClick1()
    {
        if (mData != null)
        {
            // Each click handler indexes szUpGradeList directly, so the offer needs at least that
            // many entries for the button to work.
            SendPropertyChoose(mData.szUpGradeList[0].iUpgradeId);
        }
    }

    public void OnUpPropertyClick2()
    {
        if (mData != null)
        {
            SendPropertyChoose(mData.szUpGradeList[1].iUpgradeId);
        }
    }

    public void OnUpPropertyClick3()
    {
        if (mData != null)
        {
            SendPropertyChoose(mData.szUpGradeList[2].iUpgradeId);
        }
    }

    void SendPropertyChoose(int iUpGradeID)
    {
        // Only the request is sent here; the panel changes when the finish event arrives. With no
        // actor or TankSystem the click is dropped.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem tankSystem = (TankSystem)actor.GetSubSystem<TankSystem>();
            if (tankSystem != null)
            {
                tankSystem.SendUpgradeChooseRequest(iUpGradeID);
            }
        }
    }

    void SelectUpProperty()
    {
         TweenPosition tweenPosition = transform.GetComponent<TweenPosition>();
         if (tweenPosition != null)
         {
             for (int i = 0; i < mGameObjs.Length; i++)
             {
                 mGameObjs[i].SetActive(true);
             }
             // Slides from x -110 to 40 with no delay; SelectUpPropertyFinish plays the reverse
             // with a 0.8 second delay.
             tweenPosition.from = new Vector3(-110, -298, 0);
             tweenPosition.to = new Vector3(40, -298, 0);
             tweenPosition.delay = 0;
             tweenPosition.ResetToBeginning();
             tweenPosition.PlayForward();
         }
         TankActor mLocalPlayer = TankActorManager.GetLocalPlayer();
         if (mLocalPlayer != null)
         {
             int iLevel = mLocalPlayer.GetLevel();
             // Below level 7 the hint object shows at once. From level 7 it shows after 3 seconds
             // through PropertyClickTips, unless a later CancelInvoke stops it.
             if (iLevel < 7)
             {
                 mPropertyObj.SetActive(true);
             }
             else
             {
                 CancelInvoke();
                 Invoke("PropertyClickTips", 3.0f);
             }
         }
        bIsSelecting = true;
    }

    void SelectUpPropertyFinish(int iID)
    {
        TweenPosition tweenPosition = transform.GetComponent<TweenPosition>();
        if (tweenPosition != null)
        {
            // Both loops index szUpGradeList by slot, so mData must still be the shown offer and
            // hold at least as many entries as mGameObjs.
            for (int i = 0; i < mGameObjs.Length; i++)
            {
                if (mData.szUpGradeList[i].iUpgradeId == iID)
                {
                    mGameObjs[i].SetActive(false);
                }
            }
            tweenPosition.from = new Vector3(40, -298, 0);
            tweenPosition.to = new Vector3(-110, -298, 0);
            tweenPosition.delay = 0.8f;
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();
        }

        // The first loop hides the chosen slot and this one shows it and hides the rest, so only
        // the chosen slot stays visible during the slide-out.
        for (int i = 0; i < mGameObjs.Length; i++)
        {
            if (mData.szUpGradeList[i].iUpgradeId == iID)
            {
                mGameObjs[i].SetActive(true);
            }
            else
            {
                mGameObjs[i].SetActive(false);
            }
        }
        // The parked offer becomes current now but is shown only when SelectAnimatorFinish runs
        // one second later. CancelInvoke first drops a pending hint.
        mData = mPendingData;
        mPendingData = null;
        CancelInvoke();
        mPropertyObj.SetActive(false);
        Invoke("SelectAnimatorFinish", 1.0f);
    }

    void SelectAnimatorFinish()
    {
        bIsSelecting = false;
        CheckCanSelect();
    }

    void CheckCanSelect()
    {
        // Shows nothing while a selection is on screen; HandleSelectLevelPropertyEvent relies on
        // this when it parks later offers.
        if (mData != null && !bIsSelecting)
        {
            for (int i = 0; i < mData.szUpGradeList.Count; i++)
            {
                FenbeNex.PropUpgradeItem item = TankFactory.GetInstance().GetPropUpgradeItemByID(mData.szUpGradeList[i].iUpgradeId);
                if (item != null)
                {
                    // An entry whose upgrade ID has no item config is skipped, leaving that slot's
                    // icon, text and visibility as they were.
                    mSpriteIcons[i].spriteName = item.mShowIcon;
                    mLabelTexts[i].text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mTipClickID);
                    mLabelNums[i].text = mData.szUpGradeList[i].iLv.ToString();
                    mGameObjs[i].SetActive(true);
                }
            }
            SelectUpProperty();
        }
    }

    void HandleSelectLevelPropertyEvent(int iEventID, object args)
    {
        FenbeNex.EventArgs_LevelUpSelectPropertyEvent arg = (FenbeNex.EventArgs_LevelUpSelectPropertyEvent)args;
        if (arg.data != null)
        {
            // An offer arriving during a selection overwrites any earlier parked one, so only the
            // latest is kept.
            if (bIsSelecting && mData != null)
            {
                mPendingData = arg.data;
                return;
            }
            mData = arg.data;
            CheckCanSelect();
        }
    }

    void HandleSelectLevelPropertyFinishEvent(int iEventID, object args)
    {
        FenbeNex.EventArgs_LevelUpSelectPropertyFinishEvent arg = (FenbeNex.EventArgs_LevelUpSelectPropertyFinishEvent)args;
        if (arg.data != null)
        {
            SelectUpPropertyFinish(arg.data.iChooseId);
        }
    }

    void PropertyClickTips()
    {
        CancelInvoke();
        mPropertyObj.SetActive(true);
    }
}
