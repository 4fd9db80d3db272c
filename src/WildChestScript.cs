/*
 * Runs a chest-opening reward screen as a chain of animator states driven by animation events and
 * taps. Open stores the chest data, picks the chest textures and starts either the season intro or
 * the chest opening. iAnimationState gates what a tap does. ChestShow reveals one award unit per
 * call, counted by iCurShowIndex, and then shows a summary of all units. bIsSingleAnimation blocks
 * taps while chip pieces fly to their counter. Closing goes through WildChestSgl.PopHidden, which
 * destroys the screen.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildChestScript : MonoBehaviour {
	public  UILabel							mLabelName;
	public  UILabel						   	mLabelNum;
	public  UITextureInfo					mTextureInfo;
    public  UISprite                        mItemMaskInfo; 
    public GameObject                       mmRewardBoxKbxEffectObj;
    public UnityEngine.Animator             mAnimator;
    public GameObject                       mRewardBoxEffectObj;
    public UITextureInfo                    mTexture1;
    public UITextureInfo                    mTexture2;
    public UITextureInfo                    mTexture3;
    /// <summary>
    /// These three arrays are indexed by award position, so each must be at least as long as
    /// awardUnits.
    /// </summary>
    public UITextureInfo[]                  mRewardItems;
    public UILabel[]                        mLabelRewardValues;
    public UITextureInfo[]                  mRewardItemBgs;
    public UITextureInfo                    mSingleRewardItemBg;
    public GameObject                       mTotalObj;
    public GameObject                       mSingleObj;
    public GameObject                       mSeasonShowObj;
    public UILabel                          mLabelDes;
    public UILabel                          mLabelProgress;
    public UIProgressBar                    mProgressBar;
    public UISprite                         mSpriteIcon;
    public GameObject                       mBiaoxiang_2_EffectObj;
    public GameObject                       mBiaoxiang_1_EffectObj;
    public Transform                        mRewardItemWidget1;
    public WildSeasonLevelScript            mSeasonLevel;           //段位
    public WildSeasonLevelScript            mSeasonOldLevel;        //段位
	private WildChestData					mData;
    /// <summary>
    /// It moves from 0 to 1 in Animtaion1Finish and to 3 or 2 in Animtaion2Finish, and OnChestClick
    /// branches on it.
    /// </summary>
    private int                             iAnimationState;        // 0是第一段动画播放中，1是第一段动画播放结束，2是第二段播放结束，3是播放单卡片
    /// <summary>
    /// It runs from 0 to awardUnits.Count + 1. Values below Count are single reveals, Count is the
    /// summary, and Count + 1 means everything has been shown.
    /// </summary>
    private int                             iCurShowIndex;          //当前显示的索引
    /// <summary>
    /// While true, ChestShow returns early and a tap in state 2 does not close the screen.
    /// </summary>
    private bool                            bIsSingleAnimation;     //单动画是否播放中

	public void Open(WildChestData data)
	{
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_BOX_ENTER);
      	mData = data;
        FenbeNex.ShopItem item = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(data.iShopID);
        if (item != null)
        {
            if (item.mItemType == 5)
            {
                //钻石宝箱
                mBiaoxiang_1_EffectObj.transform.localPosition = new Vector3(70, 5, -5);
                mTexture3.SetDisplay("ic_treasure2_shadow");
            }
            ItemItem rewardItem = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(item.mItemID);
            if (rewardItem != null)
            {
                // The three chest textures share the item's art ID and differ only by the "_on",
                // "_off" and "_shadow" suffixes.
                mTexture1.SetDisplay(rewardItem.mUIArtID + "_on");
                mTexture1.SetSize(Vector2.zero);
                mTexture2.SetDisplay(rewardItem.mUIArtID + "_off");
                mTexture2.SetSize(Vector2.zero);
                mTexture3.SetDisplay(rewardItem.mUIArtID + "_shadow");
                // This reverses the award units, so ChestShow reveals them in the opposite order.
                // It happens only when both the shop item and its reward item were found.
                mData.awardUnits.Reverse();
            }
        }
        // Season chests first show the old and new levels. SeasonShowFinish then starts the same
        // "ChestOpen" animation that other chests play at once.
        if (mData.enType == WildChestType.WildChestType_Season)
        {
            mTotalObj.SetActive(false);
            mSingleObj.SetActive(false);
            mSeasonLevel.SetDisplay(mData.iSeasonNewValue, false, true);
            mSeasonOldLevel.SetDisplay(mData.iSeasonOldValue, false, true);
            mSeasonShowObj.gameObject.SetActive(true);
            if (mAnimator != null)
                mAnimator.Play("SeasonShow");
        }
        else
        {
            if (mAnimator != null)
                mAnimator.Play("ChestOpen");
        }

	}
    /// <summary>
    /// The animator calls this when the season intro ends, and it moves on to the normal chest
    /// opening.
    /// </summary>
    public void SeasonShowFinish()
    {
        if(mAnimator != null)
            mAnimator.Play("ChestOpen");
    }

    /// <summary>
    /// Each call in the single phase fills the single-card view for awardUnits[iCurShowIndex] and
    /// advances the index. The call at index == Count switches to the summary view, and later calls
    /// do nothing. For example, with two units the calls show unit 0, unit 1, then the summary, and
    /// the index ends at 3.
    /// </summary>
    public void ChestShow()
    {
        if (bIsSingleAnimation)
            return;
        
        if (iCurShowIndex < mData.awardUnits.Count)
        { 
            // This resets the single background to the default border, because a skill card shown
            // earlier sets a wider border on it.
            mSingleRewardItemBg.mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);

        // Type 1 with ID 1 is gold, ID 2 is diamonds, and ID 7 with transform type 1 is a card.
        // Type 3 is a whole tank. Other kinds still switch views and advance the index.
        if (mData.awardUnits[iCurShowIndex].iType == 1)
        {
            if (mData.awardUnits[iCurShowIndex].iId == 1)
            {
                ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(1007);
                if (item != null)
                {
                    mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE14) + ":";
                    mLabelDes.gameObject.SetActive(true);
                    Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    WildNumAnimationScript numAnim = mLabelProgress.GetComponent<WildNumAnimationScript>();
                    if (numAnim != null)
                    {
                        // The counter starts at the current gold minus this award, which assumes
                        // the award is already in the actor's gold, and then counts up. For
                        // example, 500 gold and an award of 100 count from 400 to 500.
                        numAnim.SetCurNum(actor.GetGold() - mData.awardUnits[iCurShowIndex].iVal);
                        numAnim.SetNum(actor.GetGold(), enSound.KEY_COIN, false);
                    }
                    mProgressBar.value = 0;
                    mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);
                    mLabelNum.text = mData.awardUnits[iCurShowIndex].iVal.ToString();
                    string rewardIconName = item.mUIArtID;
                    mTextureInfo.SetDisplay(rewardIconName, true);
                    mRewardItems[iCurShowIndex].SetDisplay(rewardIconName, true);
                    mRewardItemBgs[iCurShowIndex].SetDisplay("btn_hero_green", false);
                    mLabelRewardValues[iCurShowIndex].text = "+" + mData.awardUnits[iCurShowIndex].iVal.ToString();
                    mSpriteIcon.spriteName = "ic_coins4";
                    mSpriteIcon.MakePixelPerfect();
                    mSingleRewardItemBg.SetDisplay("btn_skill_green", false);
                }
            }
            else if (mData.awardUnits[iCurShowIndex].iId == 2)
            {
                ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(1008);
                if (item != null)
                {
                    mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE15) + ":";
                    mLabelDes.gameObject.SetActive(true);
                    Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    WildNumAnimationScript numAnim = mLabelProgress.GetComponent<WildNumAnimationScript>();
                    if (numAnim != null)
                    {
                        // Diamonds use the same count-up as gold, from the current count minus the
                        // award up to the current count.
                        numAnim.SetCurNum(actor.GetDiamond() - mData.awardUnits[iCurShowIndex].iVal);
                        numAnim.SetNum(actor.GetDiamond(), enSound.KEY_GEM, false);
                    }
                    mProgressBar.value = 0;
                    mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);
                    mLabelNum.text = mData.awardUnits[iCurShowIndex].iVal.ToString();
                    string rewardIconName = item.mUIArtID;
                    mTextureInfo.SetDisplay(rewardIconName, true);
                    mRewardItems[iCurShowIndex].SetDisplay(rewardIconName, true);
                    mRewardItemBgs[iCurShowIndex].SetDisplay("btn_hero_green", false);
                    mLabelRewardValues[iCurShowIndex].text = "+" + mData.awardUnits[iCurShowIndex].iVal.ToString();
                    mSpriteIcon.spriteName = "ic_gems4";
                    mSingleRewardItemBg.SetDisplay("btn_hero_green", false);
                }
            }
            else if (mData.awardUnits[iCurShowIndex].iId == 7 && mData.awardUnits[iCurShowIndex].iTransformType == 1)
            {//是卡牌
                // The card shown is the tank item named by iTransformID, not by iId.
                TankItem iTem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mData.awardUnits[iCurShowIndex].iTransformID);
                if (iTem != null)
                {
                    mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(iTem.mNameLocID);
                    mLabelNum.text = mData.awardUnits[iCurShowIndex].iVal.ToString();

                    //英雄有碎片掉落
                    Actor ac = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    TankSystem subsys = ac.GetSubSystem<TankSystem>();
                    TankItemInfo cardInfo = subsys.GetTankItemInfo(mData.awardUnits[iCurShowIndex].iTransformID);

                    // If the card is still waiting in the unlock queue, the text shows the chip
                    // cost and the unlock popup opens.
                    if (WildRoleUnLockScript.CheckQueue(iTem.mID))
                    {
                        mLabelDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE6), iTem.mBuyChips);
                        WildRoleUnLockSgl.GetInstance().Open(false, iTem.mID);
                    }
                    else
                    {
                        mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE13);
                    }
                    WildNumAnimationScript numAnim = mLabelProgress.GetComponent<WildNumAnimationScript>();
                    if (numAnim != null)
                    {
                        // Only the start value is set here. AnimationPlayEnd sets the target chip
                        // count after the reveal animation ends.
                        numAnim.SetCurNum(cardInfo.iHeroChip - mData.awardUnits[iCurShowIndex].iVal);
                    }
                    mProgressBar.value = 0;
                    string rewardIconName = iTem.mUIArtName;
                    mTextureInfo.SetDisplay(rewardIconName, true);
                    mLabelDes.gameObject.SetActive(true);
                    mRewardItems[iCurShowIndex].SetDisplay(rewardIconName, true);
                    setNumMaskBg(iTem.mNPCType, mRewardItems[iCurShowIndex].gameObject.transform.Find("SpriteBg").GetComponent<UISprite>());

                    CardTag_Type type = CardTag_Type.CardTag_Type_Tank;
                    // NPC type 9 marks a skill card, which gets the wider border and the skill
                    // mask. Every other type is treated as a tank card.
                    if (iTem.mNPCType == 9)
                    {
                        type = CardTag_Type.CardTag_Type_Skill;
                        mRewardItemBgs[iCurShowIndex].mTexture.border = new Vector4(67f, 30, 67f, 30);
                        mSingleRewardItemBg.mTexture.border = new Vector4(67f, 30, 67f, 30);
                        mItemMaskInfo.spriteName = "btn_skill_mask3";   
                    }
                    else
                    {
                        type = CardTag_Type.CardTag_Type_Tank;
                        mRewardItemBgs[iCurShowIndex].mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                        mItemMaskInfo.spriteName = "bg_mask";             
                    }
                    // The quality background comes from the item's quality cast to the hero-card
                    // quality enum, together with the card type chosen above.
                    mRewardItemBgs[iCurShowIndex].SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)iTem.mQuilty, type), false);

                    // Only NPC type 0 shows the attribute icon. Every other type hides the
                    // attribute child.
                    if(iTem.mNPCType  == 0){
                        {
                            // 属性图片
                            GameObject attribute = mRewardItemBgs[iCurShowIndex].transform.Find("Attribute").gameObject;
                            if (attribute != null)
                            {
                                attribute.SetActive(true);
                                UISprite sprtAttribute = attribute.transform.Find("AttributeIcon").GetComponent<UISprite>();
                                string spriteName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(iTem.mID);
                                sprtAttribute.spriteName = spriteName;
                            }
                        }
                    }else{
                        GameObject attribute = mRewardItemBgs[iCurShowIndex].transform.Find("Attribute").gameObject;
                        if (attribute != null)
                        {
                            attribute.SetActive(false);
                        }
                    }
                    mLabelRewardValues[iCurShowIndex].text ="x" + mData.awardUnits[iCurShowIndex].iVal.ToString();
                    mSpriteIcon.spriteName = "ic_material";
                    // The single-card background gets the same quality icon and attribute handling
                    // as the slot background above.
                    mSingleRewardItemBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)iTem.mQuilty, type), false);

                    if (iTem.mNPCType == 0)
                    {
                        // 属性图片
                        GameObject attribute = mSingleRewardItemBg.transform.Find("Attribute").gameObject;
                        if (attribute != null)
                        {
                            attribute.SetActive(true);
                            UISprite sprtAttribute = attribute.transform.Find("AttributeIcon").GetComponent<UISprite>();
                            string spriteName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(iTem.mID);
                            sprtAttribute.spriteName = spriteName;
                        }
                    }else{
                        GameObject attribute = mSingleRewardItemBg.transform.Find("Attribute").gameObject;
                        if (attribute != null)
                        {
                            attribute.SetActive(false);
                        }
                    }
                }
            }
        }
        else if (mData.awardUnits[iCurShowIndex].iType == 3)
        {
            // For type 3 the unit's iId is the tank item ID itself, and the count is always shown
            // as 1.
            TankItem iTem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mData.awardUnits[iCurShowIndex].iId);
            if (iTem != null)
            {
                if (WildRoleUnLockScript.CheckQueue(iTem.mID))
                {
                    WildRoleUnLockSgl.GetInstance().Open(false, iTem.mID);
                }
                
                Actor ac = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                TankSystem subsys = ac.GetSubSystem<TankSystem>();
                mLabelProgress.text = "0";
                mProgressBar.value = 0;
                mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(iTem.mNameLocID);
                mLabelNum.text = "1";
                mLabelDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE12);
                mLabelDes.gameObject.SetActive(true);
                string rewardIconName = iTem.mUIArtName;
                mTextureInfo.SetDisplay(rewardIconName, true);

                CardTag_Type type = CardTag_Type.CardTag_Type_Tank;
                if (iTem.mNPCType == 9)
                {
                    type = CardTag_Type.CardTag_Type_Skill;
                    mRewardItemBgs[iCurShowIndex].mTexture.border = new Vector4(67f, 30, 67f, 30);
                    mSingleRewardItemBg.mTexture.border = new Vector4(67f, 30, 67f, 30);
                    mItemMaskInfo.spriteName = "btn_skill_mask3";   
                }
                else
                {
                    type = CardTag_Type.CardTag_Type_Tank;
                    // In this tank branch the single background keeps the default border set at
                    // the top of the reveal.
                    mRewardItemBgs[iCurShowIndex].mTexture.border = new Vector4(12.8f, 13, 12.8f, 13);
                    mItemMaskInfo.spriteName = "bg_mask";  
                }

                setNumMaskBg(iTem.mNPCType, mRewardItems[iCurShowIndex].gameObject.transform.Find("SpriteBg").GetComponent<UISprite>());

                mRewardItems[iCurShowIndex].SetDisplay(rewardIconName, true);
                mRewardItemBgs[iCurShowIndex].SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)iTem.mQuilty, type), false);
                mLabelRewardValues[iCurShowIndex].text = "1";
                mSpriteIcon.spriteName = "ic_material";
                mSingleRewardItemBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)iTem.mQuilty, type), false);
            }

        }
            
            mTotalObj.SetActive(false);
            mSingleObj.SetActive(true);
            mSeasonShowObj.SetActive(false);
            iCurShowIndex ++;
            if (mAnimator != null)
                mAnimator.Play("ChestSingleCardGet", 0, 0);
            mBiaoxiang_2_EffectObj.SetActive(true);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_CARD);
        }
        else if (iCurShowIndex == mData.awardUnits.Count)
        {
            // Slots from 0 to Count - 1 are shown and the rest are hidden.
            for(int i = 0;i < mRewardItems.Length;i ++)
            {
                if (i < mData.awardUnits.Count)
                    mRewardItems[i].gameObject.SetActive(true);
                else
                    mRewardItems[i].gameObject.SetActive(false);
            }
            // Fewer than three units shifts the slot row right by 74 units per missing unit. For
            // example, one unit gives 2 × 74 = 148. Because the index then moves past Count, the
            // shift happens once.
            if (mData.awardUnits.Count < 3)
                mRewardItemWidget1.localPosition += new Vector3((3 - mData.awardUnits.Count) * 74, 0, 0);
            mTotalObj.SetActive(true);
            mSingleObj.SetActive(false);
            mSeasonShowObj.SetActive(false);
            iCurShowIndex ++;
            if (mAnimator != null)
                mAnimator.Play("ChestAllCardShow");
            mBiaoxiang_1_EffectObj.SetActive(false);
        }
	}
    /// <summary>
    /// 设置背景
    /// </summary>
    /// <param name="iNPCType"></param>
    /// <param name="iItemMaskInfo"></param>
    private void setNumMaskBg(int iNPCType, UISprite iItemMaskInfo)
    {
        if (iNPCType == 9)
        {
            iItemMaskInfo.spriteName = "btn_skill_mask3";
        }
        else
        {

            iItemMaskInfo.spriteName = "bg_mask";

        }
    }


    public void AnimationPlayStart()
    {
        bIsSingleAnimation =  false;
    }

    /// <summary>
    /// The animator calls this when a single-card animation ends. It looks at the unit just
    /// revealed, which is at iCurShowIndex - 1.
    /// </summary>
    public void AnimationPlayEnd()
    {
        bIsSingleAnimation = false;
        mBiaoxiang_2_EffectObj.SetActive(false);
        if (iCurShowIndex - 1 < mData.awardUnits.Count &&  mData.awardUnits[iCurShowIndex - 1].iId == 7 && mData.awardUnits[iCurShowIndex - 1].iTransformType == 1)
        {
            // Taps stay blocked until ChipMoveFinish runs as the chip animation's callback.
            bIsSingleAnimation = true;
            TankItem iTemp = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mData.awardUnits[iCurShowIndex - 1].iTransformID);
            if (iTemp != null)
            {
                // Chip pieces fly from the large card texture to the small icon, and
                // ChipMoveFinish is passed in to run when they finish.
                LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().Open(enTypeCommonGoldAnimation.enTypeCommonGoldAnimation_Chip, 8, mTextureInfo.transform, mSpriteIcon.transform, ChipMoveFinish);
                WildNumAnimationScript numAnim = mLabelProgress.GetComponent<WildNumAnimationScript>();
                if (numAnim != null)
                {       
                    Actor ac = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    TankSystem subsys = ac.GetSubSystem<TankSystem>();
                    TankItemInfo cardInfo = subsys.GetTankItemInfo(mData.awardUnits[iCurShowIndex - 1].iTransformID);
                    // The counter now counts up from the start value set in ChestShow to the
                    // actor's current chip count for the card.
                    numAnim.SetNum(cardInfo.iHeroChip, enSound.KEY_CHIP, false);
                }
            }
        }
    }

    private void ChipMoveFinish()
    {
        bIsSingleAnimation = false;
    }

    public void PlayEffect1()
    {
        mmRewardBoxKbxEffectObj.SetActive(true);
    }

    /// <summary>
    /// The animator calls this when the opening clip ends. Entering state 1 lets the next tap play
    /// "ChestOpenAfter".
    /// </summary>
    public void Animtaion1Finish()
    {
        iAnimationState = 1;
        if(mAnimator != null)
            mAnimator.Play("ChestOpenLoop");
    }

    public void Animtaion2Finish()
    {
        mRewardBoxEffectObj.SetActive(true);
        // If reveals or the summary are still left, it enters state 3 and shows the next one.
        // Otherwise it enters state 2, where a tap closes the screen.
        if (iCurShowIndex <= mData.awardUnits.Count)
        {
            iAnimationState = 3;
            ChestShow();
        }
        else
            iAnimationState = 2;
    }

    public void PlayChestGetVoice()
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_GETTING);
    }

    /// <summary>
    /// In state 1 a tap finishes opening the chest, in state 3 it advances the reveal, and in state
    /// 2 it closes the screen unless chips are still flying.
    /// </summary>
    public void OnChestClick()
    {
        if (iAnimationState == 1)
        {
            if (mAnimator != null)
            {
                mAnimator.Play("ChestOpenAfter");
                LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(enSound.KEY_OPENBOX);
            }
        }
        else if (iAnimationState == 2)
        {
            if(!bIsSingleAnimation)
                OnCloseClick();
        }
        else if (iAnimationState == 3)
        {
            ChestShow();
        }
        
    }

    

	private void OnDestroy()
	{
        // CancelInvoke cancels any pending Invoke calls on this behaviour before the references
        // are cleared.
        CancelInvoke();
	    mLabelName = null;
	    mLabelNum = null;
	    mTextureInfo = null;
        mAnimator = null;
        mRewardBoxEffectObj = null;
        mmRewardBoxKbxEffectObj = null;
		mData.awardUnits.Clear();
		mData.awardUnits = null;
        mTexture1 =  null;
        mTexture2 = null;
        mTexture3 = null;
        mRewardItems = null;
        mLabelRewardValues = null;
        mTotalObj = null;
        mSingleObj = null;
        mLabelDes = null;
        mLabelProgress = null;
        mProgressBar = null;
        mSpriteIcon = null;
        mBiaoxiang_2_EffectObj = null;
        mBiaoxiang_1_EffectObj = null;
        mRewardItemWidget1 = null;
        mSeasonLevel = null;
        mSeasonOldLevel = null;
        mSeasonShowObj = null;
	}

    public void OnCloseClick()
    {

        // PopHidden destroys the chest singleton, whose OnDestroy then destroys this screen.
        WildChestSgl.PopHidden();
    }
}
