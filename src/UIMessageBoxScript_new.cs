/*
 * Fills a chest or reward pop-up from a MessageBoxData and the shop item it names, then passes
 * button clicks back to the caller's callback. Open activates the object and calls Refresh_new.
 * Refresh_new stores the data and callback that the button handlers and ShowTime use later, splits
 * the item's chest detail string into counts for one of two award layouts, and sets the cost and
 * currency. It then chooses buttons and text from the item type and mstrTime. For item type 7 with
 * a positive mstrTime, ShowTime counts down once per second through Invoke and sends YES at zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIMessageBoxScript_new : MonoBehaviour
{
    public UILabel mLabelGoldNum;
    public UITextureInfo mTextureChest;
    public UILabel mLabelChestName;
    public UILabel[] mLabelCardNums;
    public UILabel[] mLabelCardNum2s;

    public UILabel[] mLabelCardNum3s;

    public UILabel mLabelCost;
    public UISprite mSpriteCostIcon;
    public Animator mAnimator;
    public FenbeNex.ShopItem shopItem=null;

    private int mCost;
    public GameObject[] mBtnArray;
    public UILabel[] mBtnLabelArray;
    public UISprite[] mBtnSpriteArray;
    public UILabel[] mHintLabel;
    public UILabel mLabelCostBtn;
    public Transform Coins;

    //奖励
    public UILabel mContent;
    public UILabel mTitle;
    public GameObject mCloseBtnObj;
    public UIGrid HeroRoot;
    public UIGrid HeroRoot2;
    public UIGrid SkillRoot3;
    public GameObject mShowContext1;
    public GameObject mAward1;
    public GameObject mAward2;

    public UILabel mContent1;
    public UILabel mTime;
    public UILabel mLabelMedalNum;
    public UIProgressBar mProgressBar;
    public Animator animator;
    public GameObject[] mGuideObjs;
    /// <summary>
    /// Set by Refresh_new; ShowTime decrements its mstrTime in place, and OnMidBtnEvent reads its
    /// box type.
    /// </summary>
    private MessageBoxData mMessageBoxData;

    /// <summary>
    /// Currency parsed from the shop item's cost string; it decides whether gold or diamonds are
    /// compared with mCost.
    /// </summary>
    private enMonetaryUnitType mUnit = enMonetaryUnitType.enMonetaryUnitType_GEM;

    /// <summary>
    /// Receives YES or NO from the button handlers and from ShowTime at zero, and receives YES
    /// straight from Refresh_new when a chest can open without waiting.
    /// </summary>
    private OnEventCallBack onEventCallBack;

    private Vector3 mCoinsBasePos;
    private Vector3 mHintBasePos;
    private bool mBasePosSaved = false;

    /// <summary>
    /// Each array must be non-null here, because its Length is read before it is cleared.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < mBtnArray.Length; ++i)
        {
            mBtnArray[i] = null;
        }
        mBtnArray = null;

        for (int i = 0; i < mBtnLabelArray.Length; ++i)
        {
            mBtnLabelArray[i] = null;
        }
        mBtnLabelArray = null;

        for (int i = 0; i < mBtnSpriteArray.Length; ++i)
        {
            mBtnSpriteArray[i] = null;
        }

        mBtnSpriteArray = null;
        for (int i = 0; i < mLabelCardNums.Length; ++i)
        {
            mLabelCardNums[i] = null;
        }
        mLabelCardNums = null;

        for (int i = 0; i < mLabelCardNum2s.Length; ++i)
        {
            mLabelCardNum2s[i] = null;
        }
        mLabelCardNum2s = null;

        for (int i = 0; i < mLabelCardNum3s.Length; ++i)
        {
            mLabelCardNum3s[i] = null;
        }
        mLabelCardNum3s = null;

        mContent = null;
        mTitle = null;
        mShowContext1 = null;
        mAward1 = null;
        mAward2 = null;
        HeroRoot = null;
        HeroRoot2 = null;
        mLabelCost = null;
        SkillRoot3 = null;
        mCloseBtnObj = null;
        animator = null;
        mHintLabel = null;
        mLabelCostBtn = null;
        for (int i = 0; i < mGuideObjs.Length; ++i)
        {
            mGuideObjs[i] = null;
        }
        mGuideObjs = null;

        mLabelMedalNum = null;
        mProgressBar = null;
    }

    /// <summary>
    /// The guide objects are first all hidden, then all shown if the GuideOpenBox guide is active,
    /// so their state matches GuideManager at open time.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        this.gameObject.SetActive(true);
        Refresh_new(messageBoxData, callback);

        if (animator != null)
        {
            animator.Play("OpenWindow", -1);
        }

        for (int i = 0; i < mGuideObjs.Length; i++)
        {
            mGuideObjs[i].SetActive(false);
        }
        if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideOpenBox))
        {
            for (int i = 0; i < mGuideObjs.Length; i++)
            {
                mGuideObjs[i].SetActive(true);
            }
        }
    }

    /// <summary>
    /// Writes "x" plus the count into each label from index onward, hides the label's parent when
    /// the count is 0 or less, and returns how many counts were positive. Entry i goes to label i,
    /// so strChestDetails needs at least as many entries as there are labels, and each entry must
    /// parse as an int or int.Parse throws. Example: details {"500","3","0","2"} with four labels
    /// and index 1 set "x3" and "x2", hide label 2's parent and return 2; entry 0 is left to the
    /// caller.
    /// </summary>
    public int SetLable(string[] strChestDetails, UILabel[] mLabelCardNum, int index = 1)
    {
        int iNum = 0;
        for (int i = index; i < mLabelCardNum.Length; ++i)
        {
            if (mLabelCardNum.Length >= 1)
            {
                if (int.Parse(strChestDetails[i]) > 0)
                {
                    mLabelCardNum[i].text = "x" + strChestDetails[i];
                    iNum++;
                }
                else
                {
                    mLabelCardNum[i].parent.gameObject.SetActive(false);
                }
            }
        }

        return iNum;
    }

    /// <summary>
    /// Needs a non-null MessageBoxData. If ShopFactory finds no item for mShopId, only the close
    /// button, the stored data, the callback and the title are set. A '|' in the chest detail
    /// selects the two-row layout (heroes, then skills, each separated by '#'); otherwise the
    /// single layout is used, with gold first.
    /// </summary>
    public void Refresh_new(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (mCloseBtnObj != null)
        {
            mCloseBtnObj.SetActive(messageBoxData.mShowClose);
        }
        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;

        mTitle.text = mMessageBoxData.mTitle;

        shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(messageBoxData.mShopId);
        if (shopItem != null)
        {
            // Example: "0#2#1|3#0" has two parts, so mAward2 is used; "800#2#1" has one part, so
            // mAward1 is used.
            string[] strChestDetails = shopItem.mChestDetail.Split('|');
            if (strChestDetails.Length > 1)
            {
                mAward1.SetActive(false);
                mAward2.SetActive(true);
                string[] HeroChestDetails = strChestDetails[0].Split('#');
                string[] SkillChestDetails = strChestDetails[1].Split('#');
                if (HeroChestDetails.Length > 0)
                {
                    // Hero entry 0 goes into label 0 as plain text, and SetLable fills the rest
                    // starting at 1.
                    mLabelCardNum2s[0].text = HeroChestDetails[0];
                    int iNum = SetLable(HeroChestDetails, mLabelCardNum2s);
                    HeroRoot2.repositionNow = true;

                    // With no positive hero count, the hero row and its hint are hidden, and the
                    // skill row and hint 1 move to fixed positions.
                    if (iNum <= 0)
                    {
                        mHintLabel[1].transform.localPosition = new Vector3(0, -50f, 0);
                        SkillRoot3.transform.localPosition = new Vector3(0, 30, 0);
                    }
                    HeroRoot2.gameObject.SetActive((iNum > 0));
                    mHintLabel[0].gameObject.SetActive((iNum > 0));
                }

                if (SkillChestDetails.Length > 0)
                {
                    // Skill counts start at entry 0, so every skill entry either gets an "x" label
                    // or has its label hidden.
                    SetLable(SkillChestDetails, mLabelCardNum3s, 0);
                    SkillRoot3.repositionNow = true;
                }
            }
            else
            {
                mAward2.SetActive(false);
                mAward1.SetActive(true);
                string[] strChestDetail = shopItem.mChestDetail.Split('#');
                if (strChestDetail.Length > 0)
                {
                    // Entry 0 is the gold amount and is shown without the "x" prefix.
                    mLabelGoldNum.text = strChestDetail[0];
                    int COUNT = SetLable(strChestDetail, mLabelCardNums);
                    // The shifts start from the positions saved on the first refresh, so they
                    // do not add up when Refresh_new runs again on the same instance.
                    if (!mBasePosSaved)
                    {
                        mCoinsBasePos = Coins.localPosition;
                        mHintBasePos = mHintLabel[2].transform.localPosition;
                        mBasePosSaved = true;
                    }
                    Coins.localPosition = mCoinsBasePos;
                    mHintLabel[2].transform.localPosition = mHintBasePos;
                    // Example: a COUNT of 1 moves Coins 40 to the left and raises hint 2 by 50; a
                    // COUNT of 3 only raises the hint; a COUNT of 4 leaves both at their base
                    // positions.
                    if (COUNT < 2)
                    {
                        Coins.localPosition += new Vector3(-40f,0f,0f);
                    }
                    if (COUNT <= 3)
                    {
                        mHintLabel[2].transform.localPosition += new Vector3(0, 50f, 0);
                    }
                }
                HeroRoot.repositionNow = true;
            }

            // If ItemFactory returns null, the chest picture and name keep whatever they showed
            // before.
            FenbeNex.ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopItem.mItemID);

            if (item != null)
            {
                mTextureChest.SetDisplay(item.mUIArtID + "_on", true, null);
                mTextureChest.SetSize(Vector2.zero);
                mTextureChest.transform.localScale = new Vector3(0.3f,0.3f,0.3f);
                mLabelChestName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID);
            }
            // The cost string is split on '#' and must have at least two parts, with the currency
            // enum value as an integer at index 1. The displayed price comes from
            // GetNeedDiamondValue of mTimeToOpen, not from the cost string.
            string[] mag_Shop_Cost = shopItem.mShopCost.Split('#');
            mLabelCost.text = LMMonoSignleton<ShopFactory>.GetInstance().GetNeedDiamondValue(mMessageBoxData.mTimeToOpen).ToString();
            mCost = LMMonoSignleton<ShopFactory>.GetInstance().GetNeedDiamondValue(mMessageBoxData.mTimeToOpen);
             mUnit = (enMonetaryUnitType)int.Parse(mag_Shop_Cost[1]);
            mSpriteCostIcon.spriteName = LMMonoSignleton<ShopFactory>.GetInstance().GetStrMonetarySprite(mUnit);

            string strShowText = string.Empty;

            if (mAnimator != null)
            {
                mAnimator.Play("OpenWindow", -1);
            }

            // Everything below needs the player's actor and its PlayInfoData; without either, the
            // layout above stays and no button or countdown is set up.
            Actor entity = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (entity == null)
            {
                return;
            }

            PlayInfoData data = entity.GetPlayInfoData();
            if (data == null)
            {
                return;
            }

            // The price turns red when the matching balance is below mCost; this method only ever
            // sets it to red.
            if (mUnit == enMonetaryUnitType.enMonetaryUnitType_Gold)
            {
                if (data.mGold < mCost)
                {
                    mLabelCost.color = new Color(1, 0, 0);
                }
            }
            else if (mUnit == enMonetaryUnitType.enMonetaryUnitType_GEM)
            {
                if (data.mDiamond < mCost)
                {
                    mLabelCost.color = new Color(1, 0, 0);
                }
            }

                // Item type 10 is handled only when mChestList has chests. It shows medal progress
                // toward GetSequenceChest, then either shows the paid button at index 3 or, when
                // there are enough medals, sends YES at once.
                if (shopItem.mItemType == 10)
            {//宝箱开启需要钥匙
                if (data.mChestList.Count > 0)
                {
                    mLabelMedalNum.text = data.mMedalCount + "/" + data.GetSequenceChest().iMedalToOpen;
                    mLabelMedalNum.gameObject.SetActive(true);
                    // Example: 3 medals out of 10 gives "3/10" and a bar value of 0.3; the float
                    // casts prevent integer division, which would give 0.
                    mProgressBar.value = (float)data.mMedalCount / (float)data.GetSequenceChest().iMedalToOpen;
                    string strContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHEST_OPEN_NEEDKEY),
                                                      data.GetSequenceChest().iMedalToOpen,
                                                      LMMonoSignleton<LocManager>.GetInstance().GetText(item.mNameLocID)
                                                      );
                    mContent1.gameObject.SetActive(true);
                    mContent1.color = new Color(1, 1, 1);
                    mContent1.text = strContent;
                    if (data.mMedalCount < data.GetSequenceChest().iMedalToOpen)
                    {
                        string strRightBtnDes2 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES2);

                        mBtnArray[3].SetActive(true);
                        mBtnLabelArray[3].text = strRightBtnDes2;
                        mBtnSpriteArray[3].spriteName = "btn_yellow_L";
                        if (entity.GetDiamond() < messageBoxData.mCost)
                        {
                            mLabelCostBtn.color = new Color(1, 0, 0);
                        }

                        mLabelCostBtn.text = messageBoxData.mCost.ToString();
                    }
                    else
                    {
                        // A callback must have been passed to Refresh_new whenever this branch can
                        // be reached.
                        onEventCallBack(enClickType.enType_YES);
                    }
                }
            }
            else if (shopItem.mItemType == 7)
            {
                // Below zero, mstrTime shows either the paid button (while HomePageScript reports
                // a chest unlocking) or the wait-time button; zero sends YES at once; above zero
                // shows the paid button and starts the countdown.
                if (messageBoxData.mstrTime < 0)
                {
                    if (LMMonoSignleton<HomePageScript>.GetInstance().IsChestUnLocking())
                    {
                        string strContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_CONTENT3);
                        string strRightBtnDes2 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES2);

                        mBtnArray[3].SetActive(true);
                        mBtnLabelArray[3].text = messageBoxData.mRightBtnDes;
                        mBtnSpriteArray[3].spriteName = "btn_yellow_L";
                        if (entity != null)
                        {
                            if (entity.GetDiamond() < messageBoxData.mCost)
                            {
                                mLabelCostBtn.color = new Color(1, 0, 0);
                            }
                        }
                        mLabelCostBtn.text = messageBoxData.mCost.ToString();
                        mContent1.gameObject.SetActive(true);
                        mContent1.text = strContent;
                    }
                    else
                    {
                        // Example: an mTimeToOpen of 7200 is at least 3600, so the hour text from
                        // GetHourBySecond is used; 1800 is passed as raw seconds to the other
                        // format.
                        if (messageBoxData.mTimeToOpen >= 3600)
                        {
                            strShowText = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHEST_HOUR), LMMonoSignleton<GameTool>.GetInstance().GetHourBySecond(messageBoxData.mTimeToOpen));
                        }
                        else
                        {
                            strShowText = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_ONBATTLE_TIME), messageBoxData.mTimeToOpen);
                        }    
                        string strContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_CONTENT1), strShowText);
                        string strRightBtnDes1 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES1);
                        // Button 1 shows the wait time on label 1, while label 4 gets the
                        // right-button text.
                        mBtnArray[1].SetActive(true);
                        mBtnLabelArray[4].text = strRightBtnDes1;
                        mBtnLabelArray[1].text = strShowText;
                    }
                }
                else
                {
                    if (messageBoxData.mstrTime == 0)
                    {//免费开启
                        onEventCallBack(enClickType.enType_YES);
                    }
                    else if (messageBoxData.mstrTime > 0)
                    {
                        string strContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_CONTENT2);
                        string strRightBtnDes2 = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES2);

                        mContent.gameObject.SetActive(true);
                        mContent.text = mMessageBoxData.mContent;

                        mBtnArray[3].SetActive(true);
                        mBtnLabelArray[3].text = messageBoxData.mRightBtnDes;
                        mBtnSpriteArray[3].spriteName = "btn_yellow_L";
                        mLabelCostBtn.text = messageBoxData.mCost.ToString();
                        if (entity != null)
                        {
                            if (entity.GetDiamond() < messageBoxData.mCost)
                            {
                                mLabelCostBtn.color = new Color(1, 0, 0);
                            }
                        }

                        // The IsInvoking check stops a repeated refresh from starting a second
                        // one-second chain while one is pending.
                        if (!IsInvoking("ShowTime"))
                        {
                            ShowTime();
                        }
                    }
                }

            }
        }
    }

    /// <summary>
    /// Decrements mstrTime before formatting it, so the first call shows one second less than the
    /// stored value. While the value stays above 0, it schedules itself again after one second and
    /// reprices the cost button from the remaining time; at 0 or below it sends YES, so a callback
    /// must be set. Example: 2 shows 1 and reschedules, then the next call shows 0 and sends YES.
    /// </summary>
    public void ShowTime()
    {
        mTime.text = LMMonoSignleton<GameTool>.GetInstance().GetFreeChestDscTimeBySecond(--mMessageBoxData.mstrTime);
        if (mMessageBoxData.mstrTime > 0)
        {
            Invoke("ShowTime", 1);
            mLabelCostBtn.text = LMMonoSignleton<ShopFactory>.GetInstance().GetNeedDiamondValue(mMessageBoxData.mstrTime).ToString();
        }
        else if (mMessageBoxData.mstrTime <= 0)
        {
            onEventCallBack(enClickType.enType_YES);
        }
    }

    /// <summary>
    /// Builds an OK/CANCEL box saying the player lacks the given currency, with the title and
    /// currency name picked by type; any other type leaves the title unset and the name empty.
    /// Unlike Open, it neither activates the object nor toggles the guide objects.
    /// </summary>
    public void OpenGetMore(enMessageGetMoreType type,OnEventCallBack HandleOpenShop)
    {
        string strMoneyName = string.Empty;
        MessageBoxData messageBoxData = new MessageBoxData();
        messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK_CANCEL;

            messageBoxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_CANCEL);
            messageBoxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOGOLDBUTTON);


        if (type == enMessageGetMoreType.enType_Diamond)
        {
            strMoneyName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DIAMOND_NAME);
            messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND);
        }
        if (type == enMessageGetMoreType.enType_Gold)
        {
            strMoneyName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GOLD_NAME);
            messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP);
        }
            if (type == enMessageGetMoreType.enType_Piece) {
                strMoneyName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE13);
                messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_HERO_FAILDES);
            }
            if (type == enMessageGetMoreType.enType_SkillPiece) {
                strMoneyName = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME11);
                messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME10);
            }
            messageBoxData.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOGOLDMES), strMoneyName);

            Refresh_new(messageBoxData, HandleOpenShop);
        if (animator != null)
        {
            animator.Play("OpenWindow", -1);
        }
    }
    /// <summary>
    /// The left and right buttons send NO and YES to the stored callback and do nothing when none
    /// was given.
    /// </summary>
    public void OnLeftBtnEvent()
    {
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_NO);
        }
    }

    public void OnRightBtnEvent()
    {
        if (onEventCallBack != null)
        {
            onEventCallBack(enClickType.enType_YES);
        }
    }

    /// <summary>
    /// OK boxes send YES, or pop the box when there is no callback; CANCEL boxes send NO; other
    /// types do nothing. Refresh_new must have stored mMessageBoxData first.
    /// </summary>
    public void OnMidBtnEvent() {
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
        {
            if (onEventCallBack != null)
            {
                onEventCallBack(enClickType.enType_YES);
            }
            else
            {
                UIMessageBoxSgl_New.PopHidden();
            }
        }
        else if(mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            if (onEventCallBack != null)
            {
                onEventCallBack(enClickType.enType_NO);
            }
        }
    }

    /// <summary>
    /// Closes through UIMessageBoxSgl_New.PopHidden, which destroys the owner only when DoPop
    /// returns true.
    /// </summary>
    public void OnCloseEvent()
    {
        UIMessageBoxSgl_New.PopHidden();
    }
}
