/*
 * Renders one reward slot in the special daily-task row. SetDisPlay picks the icon from the award
 * unit and styles the slot by comparing its index with data.iCurGoal. Slots before it are shown as
 * taken, the slot at it is shown as claimable or counting down, and later slots are shown as
 * pending. FreeChestDsc, repeated once a second, counts iFreeChestLeftTime down and at zero turns
 * the slot claimable by setting isCanGet. OnReceiveAchievementClick checks isCanGet before sending
 * the reward request for the stored task.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class UIDayTaskRewardItemScript : MonoBehaviour
{
    public UILabel mLabelNum;
    public UILabel mLabelTime;
    public UISprite mBg;
    public UISprite mBgArrow;
    public UITextureInfo mTextureIcon;
    public GameObject mFinishObj;
    public GameObject mEffect;

    int iFreeChestLeftTime = 0;

    /// <summary>
    /// Set true only when the current slot's wait is over; nothing in this class sets it back to
    /// false.
    /// </summary>
    bool isCanGet = false;

    DayTaskData mData;

    public void SetDisPlay(DayTaskData data,AwardUnit itemdata,int index)
    {
        if(data != null && itemdata != null)
        {
            mData = data;
            
            ItemItem item = null;
            // ID 8 is a shop item: its icon comes from the shop entry's item ID at a fixed 60 by
            // 70 size, and no count is shown.
            if(itemdata.iId == 8)
            {
                FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(itemdata.iVal);

                item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(itemdata.iId,(enAwardType)itemdata.iType,shopItem.mItemID);

                mTextureIcon.SetDisplay(item.mSmallArtID);
                mTextureIcon.gameObject.SetActive(true);
                mTextureIcon.SetSize(new Vector2(60, 70));

                mLabelNum.gameObject.SetActive(false);

            }
            else
            {
                // For type 1, ID 2 gets the gems icon and ID 1 the coins icon. Other units keep
                // whatever texture the icon already had, while the count label always shows iVal.
                if (itemdata.iType == 1)
                {
                    if (itemdata.iId == 2)
                    {
                        mTextureIcon.SetDisplay("ic_gems");
                    }
                    else if (itemdata.iId == 1)
                    {
                        mTextureIcon.SetDisplay("ic_coins");
                    }
                }

                mTextureIcon.gameObject.SetActive(true);
                mLabelNum.text = itemdata.iVal.ToString();

            }

            // The time label and finish mark are hidden first so each branch below turns on only
            // what it needs.
            mLabelTime.gameObject.SetActive(false);

            mFinishObj.SetActive(false);

            // With iCurGoal 2, slots 0 and 1 show as taken, slot 2 is current and slot 3 onward is
            // pending.
            if(index < data.iCurGoal)
            {
                mEffect.SetActive(false);

                mBg.spriteName = "achieve_bg_reward_get";

                mBgArrow.spriteName = "achieve_arrow_reward_get";

                mFinishObj.SetActive(true);
            }
            else if(index == data.iCurGoal)
            {

                // No time left makes the current slot claimable immediately; otherwise a
                // per-second countdown starts from iLeftTime.
                if(data.iLeftTime <= 0)
                {
                    mEffect.SetActive(true);
                    mBg.spriteName = "btn_yellow_M";
                    isCanGet = true;

                    mLabelTime.gameObject.SetActive(true);
                    mLabelTime.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GETREWARDS);
                }
                else
                {
                    mLabelTime.gameObject.SetActive(true);
                    mBg.spriteName = "achieve_bg_reward";
                    mEffect.SetActive(false);

                    mLabelTime.gameObject.SetActive(true);
                    mLabelTime.text = LMMonoSignleton<GameTool>.GetInstance().GetFreeChestDscTimeBySecond(data.iLeftTime);
                    iFreeChestLeftTime = data.iLeftTime;
                    InvokeRepeating("FreeChestDsc", 0, 1);
                }

                mBgArrow.spriteName = "achieve_arrow_reward";
            }
            else if(index > data.iCurGoal)
            {
                mEffect.SetActive(false);

                mBg.spriteName = "achieve_bg_reward";

                mBgArrow.spriteName = "achieve_arrow_reward";
            }
        }
    }

    /// <summary>
    /// At zero the slot switches to the same claimable look and state as the no-wait branch of
    /// SetDisPlay.
    /// </summary>
    public void FreeChestDsc()
    {
        if (iFreeChestLeftTime > 0)
        {
            iFreeChestLeftTime--;
            mLabelTime.text = LMMonoSignleton<GameTool>.GetInstance().GetFreeChestDscTimeBySecond(iFreeChestLeftTime);
        }
        else
        {
            CancelInvoke();
            mLabelTime.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GETREWARDS);
            mEffect.SetActive(true);
            mBg.spriteName = "btn_yellow_M";
            isCanGet = true;
        }
    }

    /// <summary>
    /// Clicks are ignored until the current slot has become claimable.
    /// </summary>
    public void OnReceiveAchievementClick()
    {
        if(!isCanGet)
        {
            return;
        }

        CSMessage req = new CSMessage();
        req.iCmd = 11131;
        req.csDayTaskGetReward = new CMD_DAY_TASK_GET_REWARD_CS();
        req.csDayTaskGetReward.iTaskID = mData.iTaskID;

        PBNetworkWrapper.SendData(req);
    }

    void OnDestroy()
    {
        CancelInvoke();
        mLabelNum = null;
        mLabelTime = null;
        mBg = null;
        mBgArrow = null;
        mTextureIcon = null;
        mFinishObj = null;
        mEffect = null;
    }
}
