/*
 * Renders one daily-task cell and handles its reward actions. SetDisPlay looks up the task
 * definition by ID in DailyTaskFactory and, from its mType, fills one of two layouts. Type 1 gets
 * a row of UIDayTaskRewardItemScript slots, or a reset countdown. Other types get name,
 * description, icon, progress and up to two rewards read from a '#'-separated award string. The
 * DayTaskData given to SetDisPlay is kept in mData, which GetDayTaskID, PlayAnimation and
 * OnReceiveAchievementClick read later, so SetDisPlay with non-null data has to run before any of
 * them. FreeChestDsc, repeated once a second, drives the countdown label and stops itself at zero.
 */
using System.Collections.Generic;
using UnityEngine;
using GSProto;
using FenbeNex;
using System;

public class UIDayTaskItemScript : LMBaseCellScript
{
    public UILabel mLabelName;
    public UILabel mLabelDes;
    public UITextureInfo mTextureItem1;
    public UILabel mLabelItem1Num;
    public UITextureInfo mTextureItem2;
    public UILabel mLabelItem2Num;
    public UITextureInfo mTextureItem3;
    public UILabel mLabelItem3Num;
    public UISlider mPropressSlider;
    public UILabel mLabelPropress;
    public GameObject mRewardObj;
    public GameObject mGetBtn;
    public GameObject mPropressObj;
    public GameObject mCompleteObj;
    public UISprite mBg;
    public UITextureInfo mTextureIcon;

    public GameObject mMultitudeRewardObj;
    public GameObject mSingleObj;

    public GameObject mNormalObj;
    public GameObject mSpecialObj;

    public UIDayTaskRewardItemScript[] mRewardItemList;
    public GameObject mRewardItemObj;
    public GameObject mNullRewardObj;
    public UILabel mResetTimeLabel;
    /// <summary>
    /// Seconds left on the reset countdown, seeded from data.iLeftTime in SetDisPlay and lowered by
    /// one on each FreeChestDsc call.
    /// </summary>
    int iFreeChestLeftTime = 0;

    /// <summary>
    /// Last non-null data passed to SetDisPlay; null before the first call and after OnDestroy, so
    /// every method that dereferences it depends on SetDisPlay having run.
    /// </summary>
    DayTaskData mData;

    /// <summary>
    /// Null data leaves the cell untouched. A task ID with no definition stores mData but changes
    /// nothing on screen, so a reused cell keeps its previous look in that case.
    /// </summary>
    public void SetDisPlay(DayTaskData data, int iIndex)
    {
        if (data != null)
        {
            mData = data;

            DayTaskItem dayTaskItem = LMMonoSignleton<DailyTaskFactory>.GetInstance().GetDayTaskItem(data.iTaskID);
            if (dayTaskItem != null)
            {
                // mType 1 selects the special layout with the reward slot row; any other value
                // selects the normal layout.
                if (dayTaskItem.mType == 1)
                {
                    mNormalObj.SetActive(false);
                    mSpecialObj.SetActive(true);

                    // Status 3 in the special layout swaps the reward row for a reset countdown.
                    if (mData.iGetRewardStatus == 3)
                    {
                        mRewardItemObj.SetActive(false);
                        mNullRewardObj.SetActive(true);

                        // The label is set here from iLeftTime, and the repeat below starts with
                        // zero delay, so the first FreeChestDsc call follows at once; with
                        // iLeftTime 90 the label shows 90 and then 89 right away.
                        mResetTimeLabel.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mData.iLeftTime);

                        iFreeChestLeftTime = data.iLeftTime;
                        // Any earlier timer is stopped first, so a reused cell keeps one timer.
                        CancelInvoke("FreeChestDsc");
                        InvokeRepeating("FreeChestDsc", 0, 1);

                    }
                    else
                    {
                        mRewardItemObj.SetActive(true);
                        mNullRewardObj.SetActive(false);

                        // Only the part before the first '|' is parsed; CSVStringToAwardUnitList
                        // turns it into the award units that feed the slots in order.
                        string[] itemInfo = dayTaskItem.mAward.Split('|');

                        List<AwardUnit> contentItemList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(itemInfo[0]);

                        // Slot i gets award unit i, so the parsed list must hold at least as many
                        // units as mRewardItemList has slots.
                        for (int i = 0; i < mRewardItemList.Length; i++)
                        {
                            mRewardItemList[i].SetDisPlay(mData,contentItemList[i],i);
                        }
                    }
                    


                }
                else
                {
                    mNormalObj.SetActive(true);
                    mSpecialObj.SetActive(false);

                    // A missing localization yields an empty label rather than leaving the text of
                    // whatever task this cell showed before.
                    string str1 = LMMonoSignleton<LocManager>.GetInstance().GetText(dayTaskItem.mName);
                    if (str1 != null)
                    {
                        mLabelName.text = str1;
                    }
                    else
                    {
                        mLabelName.text = string.Empty;
                    }

                    string str2 = LMMonoSignleton<LocManager>.GetInstance().GetText(dayTaskItem.mDes);
                    if (str2 != null)
                    {
                        mLabelDes.text = str2;
                    }
                    else
                    {
                        mLabelDes.text = string.Empty;
                    }

                    mLabelDes.gameObject.SetActive(true);

                    mTextureIcon.SetDisplay(dayTaskItem.mArt, true, "achieve_common_Alpha");

                    // Status 3 shows only the complete mark; status 1 and 2 show progress and
                    // rewards and differ only in whether the get button is visible. Any other
                    // status leaves these objects as they were.
                    if(mData.iGetRewardStatus == 3)
                    {
                        mTextureIcon.mTexture.color = new Color(1, 1, 1);
                        mGetBtn.SetActive(false);
                        mRewardObj.SetActive(false);
                        mPropressObj.SetActive(false);
                        mCompleteObj.SetActive(true);
                    }
                    else if (mData.iGetRewardStatus == 1)
                    {
                        mTextureIcon.mTexture.color = new Color(1, 1, 1);
                        mGetBtn.SetActive(true);
                        mRewardObj.SetActive(true);
                        mCompleteObj.SetActive(false);
                        mPropressObj.SetActive(true);
                        // Progress is a float ratio of current count to goal; iCurGoal 3 with
                        // mGoal 5 gives slider 0.6 and label "3/5".
                        mPropressSlider.value = (float)mData.iCurGoal / (float)dayTaskItem.mGoal;
                        mLabelPropress.text = mData.iCurGoal + "/" + (float)dayTaskItem.mGoal;
                    }
                    else if (mData.iGetRewardStatus == 2)
                    {
                        mTextureIcon.mTexture.color = new Color(1, 1, 1);
                        mGetBtn.SetActive(false);
                        mRewardObj.SetActive(true);
                        mCompleteObj.SetActive(false);
                        mPropressObj.SetActive(true);
                        mPropressSlider.value = (float)mData.iCurGoal / (float)dayTaskItem.mGoal;
                        mLabelPropress.text = mData.iCurGoal + "/" + (float)dayTaskItem.mGoal;
                    }


                    // Each reward takes three '#' fields: award type, item ID, count. "1#2#50" is
                    // one reward of type 1, ID 2, count 50 in the single slot. Four to six fields
                    // fill the two-reward layout, with the second reward in fields 3 to 5; more
                    // than six fields changes neither reward layout.
                    string[] itemInfo = dayTaskItem.mAward.Split('#');
                    if(itemInfo.Length <= 3)
                    {
                        mMultitudeRewardObj.SetActive(false);
                        mSingleObj.SetActive(true);
                        // GetItem takes the ID first and the award type second, the reverse of
                        // their order in the string.
                        ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(int.Parse(itemInfo[1]), (enAwardType)int.Parse(itemInfo[0]), 0);
                        mTextureItem3.SetDisplay(item.mSmallArtID);
                        mTextureItem3.gameObject.SetActive(true);
                        // The count is shown exactly as written in the award string, without
                        // parsing.
                        mLabelItem3Num.text = itemInfo[2];
                    }
                    else if ( itemInfo.Length > 3 && itemInfo.Length <= 6)
                    {
                        mMultitudeRewardObj.SetActive(true);
                        mSingleObj.SetActive(false);
                        ItemItem item1 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(int.Parse(itemInfo[1]), (enAwardType)int.Parse(itemInfo[0]), 0);
                        mTextureItem1.SetDisplay(item1.mSmallArtID);
                        mTextureItem1.gameObject.SetActive(true);
                        mLabelItem1Num.text = itemInfo[2];

                        ItemItem item2 = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(int.Parse(itemInfo[4]), (enAwardType)int.Parse(itemInfo[3]), 0);
                        mTextureItem2.SetDisplay(item2.mSmallArtID);
                        mTextureItem2.gameObject.SetActive(true);
                        mLabelItem2Num.text = itemInfo[5];
                        

                    }
                }

                

                
            }
            
           
        }
    }

    /// <summary>
    /// Reads mData directly, so it needs a prior SetDisPlay with non-null data.
    /// </summary>
    public int GetDayTaskID()
    {
        return mData.iTaskID;
    }

    /// <summary>
    /// Runs once a second from InvokeRepeating. At zero, CancelInvoke with no arguments stops every
    /// pending Invoke on this component and hides the label instead of showing zero.
    /// </summary>
    public void FreeChestDsc()
    {
        if (iFreeChestLeftTime > 0)
        {
            iFreeChestLeftTime--;
            mResetTimeLabel.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(iFreeChestLeftTime);
        }
        else
        {
            CancelInvoke();
            mResetTimeLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Looks the task definition up again from mData.iTaskID and uses mData.iCurGoal as an index
    /// into both the parsed award units and mRewardItemList, so iCurGoal has to be a valid index
    /// into both.
    /// </summary>
    public void PlayAnimation()
    {
        DayTaskItem dayTaskItem = LMMonoSignleton<DailyTaskFactory>.GetInstance().GetDayTaskItem(mData.iTaskID);

        if (dayTaskItem.mType == 1)
        {
            string[] itemInfo = dayTaskItem.mAward.Split('|');

            List<AwardUnit> contentItemList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(itemInfo[0]);

            // An award unit of type 1 with ID 8 is a shop purchase. iVal is the shop item ID sent
            // in the buy request, and without an actor or its ShopSystem nothing is sent.
            if(contentItemList[mData.iCurGoal].iType == 1 && contentItemList[mData.iCurGoal].iId == 8)
            {
                Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();

                if (actor == null)
                {
                    return;
                }

                FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(contentItemList[mData.iCurGoal].iVal);

                ShopSystem shopSys = actor.GetSubSystem<ShopSystem>();
                if (shopSys != null)
                {
                    shopSys.SendBuyShopItemRequest(contentItemList[mData.iCurGoal].iVal,0);
                }
            }
            else if(contentItemList[mData.iCurGoal].iType == 3)
            {
                // Type 3 units open the chip-buy window with the unit's ID and value plus a
                // localized description.
                LMMonoSignleton<WildBuyChipMessageSgl>.GetInstance().Open(contentItemList[mData.iCurGoal].iId,contentItemList[mData.iCurGoal].iVal, -1, LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ROAD_GROUP_DESC));
            }
            else
            {
                // For other units, ID 1 flies gold and ID 2 flies diamonds from this slot to the
                // matching counter on MainTapScript; any other ID plays nothing.
                if(contentItemList[mData.iCurGoal].iId == 1)
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold,10, mRewardItemList[mData.iCurGoal].transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform, null);
                }
                else if (contentItemList[mData.iCurGoal].iId == 2)
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mRewardItemList[mData.iCurGoal].transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform, null);
                }
            }
            



        }
        else
        {
            // The normal layout compares the raw item-ID field against "1" for gold and "2" for
            // diamonds; the second reward's ID is field 4. Every animation starts from mSingleObj,
            // even in the two-reward layout.
            string[] itemInfo = dayTaskItem.mAward.Split('#');
            if (itemInfo.Length <= 3)
            {
                if(itemInfo[1] == "1")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold,10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform, null);
                }
                else if (itemInfo[1] == "2")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform, null);
                }
            }
            else if (itemInfo.Length > 3 && itemInfo.Length <= 6)
            {
                if (itemInfo[1] == "1")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold,10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform, null);
                }
                else if (itemInfo[1] == "2")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform, null);
                }
                if (itemInfo[4] == "1")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold,10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetGoldObj().transform, null);
                }
                else if (itemInfo[4] == "2")
                {
                    LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, LMMonoSignleton<MainTapScript>.GetInstance().GetDiamondObj().transform, null);
                }
            }
        }
       
    }

    /// <summary>
    /// Builds command 11131 carrying only the task ID and sends it. Nothing here checks
    /// iGetRewardStatus first.
    /// </summary>
    public void OnReceiveAchievementClick()
    {
        CSMessage req = new CSMessage();
        req.iCmd = 11131;
        req.csDayTaskGetReward = new CMD_DAY_TASK_GET_REWARD_CS();
        req.csDayTaskGetReward.iTaskID = mData.iTaskID;

        PBNetworkWrapper.SendData(req);
    }

    /// <summary>
    /// Stops the countdown before dropping references, so FreeChestDsc cannot fire against a
    /// cleared label, then lets the base class finish its own cleanup.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke();
        mLabelName = null;
        mLabelDes = null;
        mTextureItem1 = null;
        mLabelItem1Num = null;
        mTextureItem2 = null;
        mLabelItem2Num = null;
        mTextureItem3 = null;
        mLabelItem3Num = null;
        mRewardObj = null;
        mGetBtn = null;
        mPropressObj = null;
        mCompleteObj = null;
        mData = null;
        mMultitudeRewardObj = null;
        mSingleObj = null;
        mPropressSlider = null;
        mLabelPropress = null;
        mBg = null;
        mTextureIcon = null;
        base.OnDestroy();
    }
}
