/*
 * A list cell that shows one achievement entry and lets the local player claim its reward.
 * SetDisPlay stores the protocol record and the UUID of the player whose list is shown, then looks
 * up the static achievement definition by ID and fills the name, description, icon, progress bar,
 * star row and reward icons. PlayAnimation, OnReceiveAchievementClick and GetAchievementItem all
 * read the stored record, so SetDisPlay must have run with non-null data before any of them.
 */
using UnityEngine;

using GSProto;
using FenbeNex;


public class UIAchievementItemScript : LMBaseCellScript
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
    public UISprite[] mStars;

    public GameObject mMultitudeRewardObj;
    public GameObject mSingleObj;

    /// <summary>
    /// The record from the last SetDisPlay call with non-null data; it is reset to null in
    /// OnDestroy.
    /// </summary>
    private GSProto.AchievementItem mData;

    private string mStrUUID = string.Empty;

    public void SetDisPlay(GSProto.AchievementItem data,string strUUID,int iIndex)
    {
        if (data == null)
            return;
        // The record and UUID are stored before the actor and definition checks, so an early
        // return below still leaves them updated while the widgets keep showing the previous
        // entry.
        mData = data;
        mStrUUID = strUUID;

        Actor mActor = GameManager.GetInstance().GetActor();
        if (mActor == null)
            return;

        PlayInfoData mPlayInfoData = mActor.GetPlayInfoData();
        if (mPlayInfoData == null)
            return;

        FenbeNex.AchievementItem item = PlayerFactory.GetInstance().GetAchievementItem(data.iAchievementID);
        if (item == null)
            return;


        // Matching the shown list's UUID against the local player's UUID tells the player's own
        // list apart from someone else's; only the own list can offer a claim.
        bool isMyData = (mPlayInfoData.mUUID == mStrUUID);
        bool isRechedMaxProgress = (mData.iCurProgress >= item.mMaxProgress);
        bool isRecheivedReward = mData.bGetReward;

        bool isSingleStar = PlayerFactory.GetInstance().IsOneStarAchievementItem(item.mAchievementID);

        string strName = LocManager.GetInstance().GetText(item.mAchievementTitleID);

        if (strName != null)
        {
            // The localized title is a format string whose {0} receives the maximum progress, e.g.
            // a target of 50 turns "{0}" into "50".
            mLabelName.text = string.Format(strName, item.mMaxProgress);
        }
        else
        {
            mLabelName.text = string.Empty;
        }


        string strDes = LocManager.GetInstance().GetText(item.mAchievementDesID);
        if (strDes != null)
        {
            mLabelDes.text = string.Format(strDes, item.mMaxProgress);
        }
        else
        {
            mLabelDes.text = string.Empty;
        }


        // A definition with mIsHide equal to 1 keeps its description hidden; any other value shows
        // it.
        if (item.mIsHide == 1)
        {
            mLabelDes.gameObject.SetActive(false);
        }
        else
        {
            mLabelDes.gameObject.SetActive(true);
        }

        mTextureIcon.SetDisplay(item.mAchievementIcon, true, "achieve_common_Alpha");

        mTextureIcon.mTexture.color = new Color(1.0f, 1.0f, 1.0f);

        // Both operands are cast to float so the fraction is not lost to integer division: 30 of
        // 50 gives 0.6 instead of 0.
        mPropressSlider.value = (float)mData.iCurProgress / (float)item.mMaxProgress;

        mLabelPropress.text = mData.iCurProgress + "/" + item.mMaxProgress;

        // The claim button needs all three conditions: own list, progress at or past the maximum,
        // and reward not yet taken.
        if (isMyData && isRechedMaxProgress && !isRecheivedReward)
            mGetBtn.SetActive(true);
        else
            mGetBtn.SetActive(false);

        // Once the reward is taken, the reward and progress areas give way to the completion
        // marker.
        mRewardObj.SetActive(!isRecheivedReward);
        mPropressObj.SetActive(!isRecheivedReward);
        mCompleteObj.SetActive(isRecheivedReward);

        // Lit stars: with mStar 3, a finished achievement lights 3 and an unfinished one lights 2;
        // an unfinished one-star achievement lights 0. The loops below need this count to stay
        // within mStars.Length.
        int iLightNum = 0;
        if (isRechedMaxProgress)
            iLightNum = item.mStar;
        else
        {
            if (isSingleStar)
                iLightNum = 0;
            else
                iLightNum = item.mStar - 1;
        }

        for (int i = 0; i < iLightNum; ++i)
        {
            mStars[i].spriteName = "achieve_star_on";
        }

        for (int i = iLightNum; i < mStars.Length; ++i)
        {
            mStars[i].spriteName = "achieve_star_off";
        }


        // The reward string holds groups of three '#'-separated fields: award type, item ID, then
        // the count shown as text.
        string[] RewardArray = item.mReward.Split('#');
        // Three or fewer fields use the single-reward layout in slot 3 and need at least three
        // fields to index; four to six fields fill slots 1 and 2 and need all six; more than six
        // fields leave the reward area unchanged.
        if (RewardArray.Length <= 3)
        {
            mMultitudeRewardObj.SetActive(false);
            mSingleObj.SetActive(true);

            FenbeNex.ItemItem itemData = ItemFactory.GetInstance().GetItem(int.Parse(RewardArray[1]), (enAwardType)int.Parse(RewardArray[0]));
            mTextureItem3.SetDisplay(itemData.mSmallArtID);
            mTextureItem3.gameObject.SetActive(true);
            mLabelItem3Num.text = RewardArray[2];
        }
        else if (RewardArray.Length > 3 && RewardArray.Length <= 6)
        {
            mMultitudeRewardObj.SetActive(true);
            mSingleObj.SetActive(false);

            FenbeNex.ItemItem itemData = ItemFactory.GetInstance().GetItem(int.Parse(RewardArray[1]), (enAwardType)int.Parse(RewardArray[0]));
            mTextureItem1.SetDisplay(itemData.mSmallArtID);
            mTextureItem1.gameObject.SetActive(true);
            mLabelItem1Num.text = RewardArray[2];

            FenbeNex.ItemItem itemData2 = ItemFactory.GetInstance().GetItem(int.Parse(RewardArray[4]), (enAwardType)int.Parse(RewardArray[3]));
            mTextureItem2.SetDisplay(itemData2.mSmallArtID);
            mTextureItem2.gameObject.SetActive(true);
            mLabelItem2Num.text = RewardArray[5];

        }

    }

    /// <summary>
    /// Re-splits the same reward string and, for each reward whose item ID field is "1" or "2",
    /// starts a gold or diamond animation with the value 10 toward the main tab's gold or diamond
    /// object; any other ID plays nothing. Every animation starts from mSingleObj, including in the
    /// two-reward layout.
    /// </summary>
    public void PlayAnimation()
    {
        FenbeNex.AchievementItem item = PlayerFactory.GetInstance().GetAchievementItem(mData.iAchievementID);
        if (item != null)
        {
            string[] RewardArray = item.mReward.Split('#');
            if (RewardArray.Length <= 3)
            {
                if (RewardArray[1] == "1")
                {
                    UICommonGoldAnimationSgl.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mSingleObj.transform, MainTapScript.GetInstance().GetGoldObj().transform);
                }
                else if (RewardArray[1] == "2")
                {
                    UICommonGoldAnimationSgl.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, MainTapScript.GetInstance().GetDiamondObj().transform);
                }
            }
            else if (RewardArray.Length > 3 && RewardArray.Length <= 6)
            {
                if (RewardArray[1] == "1")
                {
                    UICommonGoldAnimationSgl.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mSingleObj.transform, MainTapScript.GetInstance().GetGoldObj().transform);
                }
                else if (RewardArray[1] == "2")
                {
                    UICommonGoldAnimationSgl.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, MainTapScript.GetInstance().GetDiamondObj().transform);
                }

                if (RewardArray[4] == "1")
                {
                    UICommonGoldAnimationSgl.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Gold, 10, mSingleObj.transform, MainTapScript.GetInstance().GetGoldObj().transform);
                }
                else if (RewardArray[4] == "2")
                {
                    UICommonGoldAnimationSgl.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Diamond, 10, mSingleObj.transform, MainTapScript.GetInstance().GetDiamondObj().transform);
                }
            }
        }
    }

    /// <summary>
    /// Sends only the claim request for the stored achievement ID; this cell changes none of its
    /// own widgets here, and logs and returns if the actor or PlayerSystem is missing.
    /// </summary>
    public void OnReceiveAchievementClick()
    {
        Actor mActor = GameManager.GetInstance().GetActor();
        if (mActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayerSystem mPlayerSystem = mActor.GetSubSystem<PlayerSystem>();
        if (mPlayerSystem == null)
        {
            Debug.Log("data is null");
            return;
        }
        mPlayerSystem.SendAchievementRewardRequest(mData.iAchievementID);
    }

    public GSProto.AchievementItem GetAchievementItem()
    {
        return mData;
    }

    /// <summary>
    /// Clears every widget reference and the stored record before the base cleanup; the star loop
    /// requires mStars to be non-null.
    /// </summary>
    void OnDestroy()
    {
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
        for(int i = 0; i < mStars.Length; i++)
        {
            mStars[i] = null;
        }
        mStars = null;
        base.OnDestroy();
    }
}
