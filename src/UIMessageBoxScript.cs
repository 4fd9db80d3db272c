/*
 * Drives one reusable message box widget. Open, or OpenGetMore for a "not enough currency" prompt,
 * passes a MessageBoxData and a callback to Refresh. Refresh stores both, fills one of three
 * panels according to the show type, then arranges the buttons according to the box type. The
 * button handlers later report NO or YES to the stored callback. HandleOpenShop is the default
 * callback: it may send a shop-tab change event chosen by GetMoreType and then hides the box
 * through UIMessageBoxSgl.
 */
using UnityEngine;
using GSProto;
using System.Collections.Generic;


public class UIMessageBoxScript : MonoBehaviour
{
    //table1
    public GameObject[] mBtnArray = null;
    /// <summary>
    /// mBtnArray, mBtnLabelArray and mBtnSpriteArray are parallel by index. Index 0 is the left red
    /// button, 1 the middle button, 2 the right yellow button and 3 the optional cost button, which
    /// Refresh touches only when an array is longer than three.
    /// </summary>
    public UILabel[] mBtnLabelArray = null;
    public UISprite[] mBtnSpriteArray = null;
	/// <summary>
	/// Parallel per-slot arrays for the cost panel. Slot i shows the i-th parsed cost item and is
	/// laid out by mGrid.
	/// </summary>
	public GameObject[] mCostArray;
	public UILabel[] mCostLabelArray;
	public UISprite[] mCostSpriteArray;
	public UIGrid mGrid;

    /// <summary>
    /// Shows mCost on the cost button in the COST_CANCEL layout.
    /// </summary>
    public UILabel mLabelCostBtn;

    public UILabel mContent = null;
    public UILabel mTitle = null;
    public GameObject mCloseBtnObj=null;
    //table2
    public GameObject mShowContext1 = null;
    /// <summary>
    /// Exactly one of these three panels is active after Refresh: 1 for Common and MapEdit, 2 for
    /// Player, and 3 for every other show type.
    /// </summary>
    public GameObject mShowContext2 = null;
    public GameObject mShowContext3 = null;
    //table2
    public UIHeadPortrait mHeadPortrait = null;
    public UISprite mSpriteTeamSegment = null;
    public UISprite mSpriteSegment = null;
    public UILabel mLabelTeamSegment = null;
    public UILabel mLabelSegment = null;
    public UISprite mSpriteSex = null;
    public UILabel mLabelName = null;
    public UILabel mLabelDes = null;
    //table3
    public UILabel mLabelContext3 = null;
    public UISprite mSpriteIcon = null;
    public UILabel mLabelCost = null;
    public Animator animator=null;

    public GameObject mBg = null;
    public GameObject mBg2 = null;

	/// <summary>
	/// Set by OpenGetMore and read later by HandleOpenShop when the player answers, so it keeps the
	/// value of the last OpenGetMore call.
	/// </summary>
	public enMessageGetMoreType GetMoreType;
    /// <summary>
    /// The data from the latest Refresh. OnMidBtnEvent reads its box type to decide which answer to
    /// report.
    /// </summary>
    private MessageBoxData mMessageBoxData;

    /// <summary>
    /// Invoked by the button handlers. It is null only if Refresh was called directly with a null
    /// callback, because Open replaces null with HandleOpenShop.
    /// </summary>
    OnEventCallBack onEventCallBack = null;

    /// <summary>
    /// Releases the references held to the scene widgets when the component is destroyed.
    /// </summary>
    void OnDestroy()
    {
        for(int i=0;i<mBtnArray.Length;i++)
        {
            mBtnArray[i] = null;
        }
        mBtnArray = null;

        for (int i = 0; i < mBtnLabelArray.Length; i++)
        {
            mBtnLabelArray[i] = null;
        }
        mBtnLabelArray = null;
        for (int i = 0; i < mBtnSpriteArray.Length; i++)
        {
            mBtnSpriteArray[i] = null;
        }

        mBtnSpriteArray = null;

        mContent = null;
        mTitle = null;
        mShowContext1 = null;
        mShowContext2 = null;
        mShowContext3 = null;
        mHeadPortrait = null;
        mSpriteTeamSegment = null;
        mSpriteSegment = null;
        mLabelTeamSegment = null;
        mLabelSegment = null;
        mSpriteSex = null;
        mLabelName = null;
        mLabelDes = null;
        mLabelContext3 = null;
        mSpriteIcon = null;
        mLabelCost = null;
        mCloseBtnObj = null;
        animator = null;

        mLabelCostBtn = null;
    }

    /// <summary>
    /// A null callback falls back to HandleOpenShop, which acts on whatever GetMoreType was last
    /// set and then hides the box.
    /// </summary>
    public void Open(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (callback == null)
        {
            callback = new OnEventCallBack(HandleOpenShop);
        }
        Refresh(messageBoxData, callback);
        // The animator is optional, so without one the box appears without the open animation.
        if (animator != null)
        {
            animator.Play("OpenWindow");
        }
    }

	/// <summary>
	/// Builds an OK_CANCEL prompt: cancel text on the left, the shop-button text on the right, and
	/// a title and currency name chosen by type. A type outside the four handled here leaves the
	/// title null and the name empty.
	/// </summary>
	public void OpenGetMore(enMessageGetMoreType type)
	{
		// Stored before Refresh so that the HandleOpenShop callback attached below sees this type
		// when the player answers.
		GetMoreType = type;
		string message = string.Empty;
        MessageBoxData Data = new MessageBoxData();
        Data.mMessageBoxType = enMessageBoxType.enType_OK_CANCEL;
        Data.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_CANCEL);
        Data.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOGOLDBUTTON);
		if(type == enMessageGetMoreType.enType_Diamond)
		{
			message=LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DIAMOND_NAME);
            Data.mTitle =LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NODIAMIND) ;
		}
		if(type == enMessageGetMoreType.enType_Gold)
		{
			message=LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_GOLD_NAME);
            Data.mTitle =LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP) ;
		}
		if(type == enMessageGetMoreType.enType_Piece)
		{
			message=LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_JIESUAN_TITLE13);
            Data.mTitle =LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUY_HERO_FAILDES) ;
		}
        if (type == enMessageGetMoreType.enType_SkillPiece)
        {
            message = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME11);
            Data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME10);
        }
        // The chosen currency name fills the template's placeholder; for an unhandled type
        // string.Empty is inserted.
        Data.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOGOLDMES), message);
        Refresh(Data, new OnEventCallBack(HandleOpenShop));
        if (animator != null)
        {
            animator.Play("OpenWindow");
        }
	}



    /// <summary>
    /// Stores the data and callback, then fills the panel chosen by the show type, then arranges
    /// the buttons chosen by the box type. These two choices are independent of each other.
    /// </summary>
    public void Refresh(MessageBoxData messageBoxData, OnEventCallBack callback)
    {
        if (mCloseBtnObj!=null)
        {
            mCloseBtnObj.SetActive(messageBoxData.mShowClose);
        }
        mMessageBoxData = messageBoxData;
        onEventCallBack = callback;
        mTitle.text = mMessageBoxData.mTitle;
        // Common and MapEdit fill the same panel; MapEdit additionally swaps the background to
        // mBg.
        if (messageBoxData.mMessageBoxShowType == enMessageBoxShowType.enType_Common)
        {
            mContent.text = mMessageBoxData.mContent;
            if (mShowContext1 != null)
                mShowContext1.SetActive(true);
            if (mShowContext2 != null)
                mShowContext2.SetActive(false);
            if (mShowContext3 != null)
                mShowContext3.SetActive(false);
        }
        else if (messageBoxData.mMessageBoxShowType== enMessageBoxShowType.enType_MapEdit)
        {
            mContent.text = mMessageBoxData.mContent;
            if (mShowContext1 != null)
                mShowContext1.SetActive(true);
            if (mShowContext2 != null)
                mShowContext2.SetActive(false);
            if (mShowContext3 != null)
                mShowContext3.SetActive(false);
            // Only this branch touches the backgrounds, so other show types keep whatever state
            // mBg and mBg2 were left in.
            mBg.SetActive(true);
            mBg2.SetActive(false);
        }
        else if (messageBoxData.mMessageBoxShowType == enMessageBoxShowType.enType_Player)
        {
            // Head portrait comes from mHeadID, the personal segment from mRank and the team
            // segment from mDanID.
            string path = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(mMessageBoxData.mHeadID);
            mHeadPortrait.SetDisplay(path);
            FenbeNex.SegmentItem item = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(messageBoxData.mRank);
            // When a segment lookup returns null, its sprite and label keep the values from the
            // previous Refresh.
            if (item != null)
            {
                mSpriteSegment.spriteName = item.mSegmentIcon;
                mLabelSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)item.mName);
            }

            FenbeNex.TeamSegmentItem teamitem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(messageBoxData.mDanID);
            if (teamitem != null)
            {
                mSpriteTeamSegment.spriteName = teamitem.mSegmentIcon;
                // The team label joins the localized segment name and its description with a
                // single space.
                mLabelTeamSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamitem.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamitem.mNameDes);
            }

            if (messageBoxData.mIsMan)
            {
                mSpriteSex.spriteName = "ico_nan";
            }
            else
            {
                mSpriteSex.spriteName = "ico_nv";
            }
            mLabelName.text = messageBoxData.mPlayerName;
            mLabelDes.text = messageBoxData.mContent;
            mShowContext1.SetActive(false);
            mShowContext2.SetActive(true);
            mShowContext3.SetActive(false);
        }
        else
        {
            // Fallback for any other show type: shows mContent and the cost items parsed from
            // strCostXml.
            mLabelContext3.text = mMessageBoxData.mContent;
			List<GameItem> costlist = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToItemList(mMessageBoxData.strCostXml);
			// Hides the unused trailing slots. For example, two parsed items and four slots hide
			// slots 2 and 3, and the loop below fills slots 0 and 1.
			for (int i = costlist.Count; i < mCostArray.Length; i++)
			{
				mCostArray[i].SetActive(false);
			}
			if(costlist.Count>0)
			{
				for (int i = 0; i < costlist.Count; i++)
				{
					// Gold is the default, so an item id not listed below is shown with the gold
					// sprite.
					enPropId type = enPropId.enPropId_Gold;
                    if (costlist[i].itemData.mID == 1007)
                    {
                        type = enPropId.enPropId_Gold;
                    }
                    else if (costlist[i].itemData.mID == 1008)
                    {
                        type = enPropId.enPropId_Diamond;
                    }
                    else if (costlist[i].itemData.mID == 1009)
                    {
                        type = enPropId.enPropId_KeKeDou;
                    }
                    else if (costlist[i].itemData.mID == 1043)
                    {
                        type = enPropId.enPropId_CostIron;
                    }
                    else if (costlist[i].itemData.mID == 1042)
                    {
                        type = enPropId.enPropId_CostSource;
                    }

                    if (type == enPropId.enPropId_Gold)
                    {
                        mCostSpriteArray[i].spriteName = "ic_coins4";
                    }
					else if (type == enPropId.enPropId_KeKeDou)
					{
						mCostSpriteArray[i].spriteName = "ico_kekedou";
					}
                    else if (type == enPropId.enPropId_Diamond)
                    {
                        mCostSpriteArray[i].spriteName = "ic_gems4";
                    }
                    else if (type == enPropId.enPropId_CostIron)
                    {
                        mCostSpriteArray[i].spriteName = "ic_steel";
                    }
                    else if (type == enPropId.enPropId_CostSource)
                    {
                        mCostSpriteArray[i].spriteName = "ic_energy";
                    }
                    // The slot label shows the item count, not its id.
                    mCostLabelArray[i].text = costlist[i].Count.ToString();
					mCostArray[i].SetActive (true);
					// The slot is added again each time this runs. Slots left over from a longer
					// earlier list are hidden before this loop.
					mGrid.AddChild (mCostArray[i].transform);
				}
			}
            // The contexts are switched even with an empty cost list.
            mShowContext1.SetActive(false);
            mShowContext2.SetActive(false);
            mShowContext3.SetActive(true);
            mGrid.enabled = true;
        }

        // OK_CANCEL, and the enum's zero value that a MessageBoxData gets when the type is never
        // set, give a red left button with mLeftBtnDes and a yellow right button with
        // mRightBtnDes. A type matching none of the three branches leaves the buttons as the
        // previous Refresh set them.
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK_CANCEL || mMessageBoxData.mMessageBoxType == (enMessageBoxType)(0))
        {
            mBtnArray[0].SetActive(true);
            mBtnArray[1].SetActive(false);
            mBtnArray[2].SetActive(true);
            if (mBtnArray.Length > 3)
                mBtnArray[3].SetActive(false);
            mBtnLabelArray[0].text = mMessageBoxData.mLeftBtnDes;
            mBtnSpriteArray[0].spriteName = "btn_red_L";
            mBtnLabelArray[2].text = mMessageBoxData.mRightBtnDes;
            mBtnSpriteArray[2].spriteName = "btn_yellow_L";
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK || mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            // A single middle button labelled mMidBtnDes: red for CANCEL and yellow for OK.
            mBtnArray[0].SetActive(false);
            mBtnArray[1].SetActive(true);
            mBtnArray[2].SetActive(false);
            if (mBtnArray.Length > 3)
                mBtnArray[3].SetActive(false);
            mBtnLabelArray[1].text = mMessageBoxData.mMidBtnDes;
            if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
                mBtnSpriteArray[1].spriteName = "btn_red_L";
            else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
                mBtnSpriteArray[1].spriteName = "btn_yellow_L";
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_COST_CANCEL)
        {
            // Button 0 is the cancel button. Index 3
            // is the cost button and exists only when the array has more than three entries.
            mBtnArray[0].SetActive(true);
            mBtnArray[1].SetActive(false);
            mBtnArray[2].SetActive(false);
            if (mBtnArray.Length > 3)
                mBtnArray[3].SetActive(true);
            mBtnLabelArray[0].text = mMessageBoxData.mLeftBtnDes;
            mBtnSpriteArray[0].spriteName = "btn_red_L";

            // The cost button's text and sprite are set only when both arrays have a fourth entry.
            if (mBtnLabelArray.Length > 3 && mBtnSpriteArray.Length > 3)
            {
                mBtnLabelArray[3].text = mMessageBoxData.mRightBtnDes;
                mBtnSpriteArray[3].spriteName = "btn_yellow_L";
            }
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            // With no current actor the diamond check is skipped and the label colour is not
            // changed.
            if (player != null && player.GetDiamond() < messageBoxData.mCost)
            {
                mLabelCostBtn.color = new Color(1, 0, 0);
            }
            mLabelCostBtn.text = messageBoxData.mCost.ToString();
        }
    }

    /// <summary>
    /// Reports NO without hiding the box; closing is left to the callback, as HandleOpenShop does.
    /// </summary>
    public void OnLeftBtnEvent()
    {
        if (onEventCallBack!=null)
        onEventCallBack(enClickType.enType_NO);
    }


    /// <summary>
    /// Reports YES without hiding the box; the callback decides what happens next.
    /// </summary>
    public void OnRightBtnEvent()
    {
        if (onEventCallBack != null)
            onEventCallBack(enClickType.enType_YES);
    }

    /// <summary>
    /// The middle button's meaning follows the box type: OK reports YES, or hides the box when
    /// there is no callback; CANCEL reports NO and does nothing without a callback. Any other type
    /// ignores the click.
    /// </summary>
    public void OnMidBtnEvent()
    {
        if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_OK)
        {
            if (onEventCallBack != null)
                onEventCallBack(enClickType.enType_YES);
            else
               UIMessageBoxSgl.PopHidden();
        }
        else if (mMessageBoxData.mMessageBoxType == enMessageBoxType.enType_CANCEL)
        {
            if (onEventCallBack != null)
                onEventCallBack(enClickType.enType_NO);
        }
    }

    /// <summary>
    /// Hides the box without notifying the callback, so no answer is reported.
    /// </summary>
    public void OnCloseEvent()
    {
        UIMessageBoxSgl.PopHidden();
    }


	/// <summary>
	/// On YES, sends EVENT_MAINTAP_CHANGE targeting the shop tab, with the shop section taken from
	/// GetMoreType; a GetMoreType outside the four handled values sends nothing. The box is hidden
	/// whatever the answer.
	/// </summary>
	public void HandleOpenShop(enClickType type)
	{
		if(type==enClickType.enType_YES)
		{
            EventArgs_MainTap_ChangeEnType tmpEvent;
            tmpEvent = new EventArgs_MainTap_ChangeEnType();
            tmpEvent.enType = enType_HomeTap.enType_HomeTap_Shop;

            if (GetMoreType == enMessageGetMoreType.enType_Diamond)
            {
                tmpEvent.enShopType = enMessageGetMoreType.enType_Diamond;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, tmpEvent);
            }
            else if (GetMoreType == enMessageGetMoreType.enType_Gold)
            {
                tmpEvent.enShopType = enMessageGetMoreType.enType_Gold;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, tmpEvent);
            }
            else if (GetMoreType == enMessageGetMoreType.enType_Piece)
            {
                tmpEvent.enShopType = enMessageGetMoreType.enType_Piece;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, tmpEvent);
            }
            else if (GetMoreType == enMessageGetMoreType.enType_SkillPiece)
            {
                tmpEvent.enShopType = enMessageGetMoreType.enType_SkillPiece;
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, tmpEvent);
            }
		}
        UIMessageBoxSgl.PopHidden();
	}
}
