/*
 * Drives a card collection screen with two tabs, tanks and skills. The tabs are backed by two
 * TankItemInfo lists and shown through one shared LMGridScript. Open reloads both lists from the
 * player's TankSystem, updates the owned/total labels and re-selects the current tab. OpenWithData
 * instead shows a caller-given tank list in a mode where cell clicks are ignored. Selecting a tab
 * sets mCardTagType, resizes the grid and refreshes the red-dot markers and guide arrow.
 * HandleSetCell and HandleCellClick then map each grid cell to an index in the list chosen by
 * mCardTagType.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WildRoleScript : MonoBehaviour
{
	public LMGridScript mGrid;

	public UILabel mHeroNumber;

	public UILabel mSkillNumber;

	public UILabel mCapNumber;

	public GameObject mHeroPrefab;

	public GameObject mGuideArrow;

	private LMTabControlScript mTabControl;

	private GameObject mSelectObj;

	/// <summary>
	/// True after OpenWithData and false after Open. When true, cell clicks do nothing, cells skip
	/// the upgrade-guide check, SetDisPlay gets false as its second argument, and the tank total
	/// comes from TankFactory.GetTankNum instead of the list length.
	/// </summary>
	private bool mOpenByData = false;

    public enType_HomeTap mEnType = enType_HomeTap.enType_HomeTap_Battle;

    private int mBuyHeroID;

	/// <summary>
	/// Selects which list cell indexes point into. It keeps the enum's default value until a tab
	/// method first sets it.
	/// </summary>
	private CardTag_Type mCardTagType;

    /// <summary>
    /// Refilled with Clear and AddRange, so these lists hold their own copies of the source
    /// references rather than the source list objects.
    /// </summary>
    private List<TankItemInfo> mUseHeroItemInfoList = new List<TankItemInfo>();
    private List<TankItemInfo> mUseSkillItemInfoList = new List<TankItemInfo>();

	/// <summary>
	/// Each subscription made here is removed in OnDestroy, and every handler ends in a reload
	/// through Open.
	/// </summary>
	void Start()
	{
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, HandleAddTankEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopFinishEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_CARD_NEWS_ICON, HandleCardNewIconEvent);
	}

	private void HandleCardNewIconEvent(int iEventID, object args)
	{
		Open();
	}

	public void OpenWithData(List<TankItemInfo> tankDataList, List<TankItemInfo> skillDataList = null)
	{
		mOpenByData = true;

		// Removing each handler before adding it keeps exactly one subscription per handler,
		// however many times the screen is opened.
		mGrid.onSetCell -= HandleSetCell;
		mGrid.onSetCell += HandleSetCell;
		mGrid.onCellClick -= HandleCellClick;
		mGrid.onCellClick += HandleCellClick;

		mUseHeroItemInfoList.Clear();
		mUseHeroItemInfoList.AddRange(tankDataList);
        int holdTankNum = 0;
        for (int a = 0; a < mUseHeroItemInfoList.Count; a++)
		{
			if (mUseHeroItemInfoList[a].mIsGet) holdTankNum++;
		}

		// Always switches to the tank tab, which sizes the grid from the given list and takes the
		// label's total from TankFactory.
		OnClickTabTankClan();
	}

	public void Open()
	{
		// mTabControl is cached only here, so a screen opened only through OpenWithData keeps it
		// null, and the tab methods then skip the red-dot and guide-arrow logic.
		if(mTabControl == null)
		{
			mTabControl = GetComponent<LMTabControlScript>();
		}

		// The arrow is hidden first; HandleSetCell or the tab method may show it again during this
		// pass.
		if (mGuideArrow != null)mGuideArrow.SetActive(false);
		mOpenByData = false;
		mGrid.onSetCell -= HandleSetCell;
		mGrid.onSetCell += HandleSetCell;
		mGrid.onCellClick -= HandleCellClick;
		mGrid.onCellClick += HandleCellClick;

		Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if(player != null)
		{
			TankSystem tankSys = player.GetSubSystem<TankSystem>();
			if(tankSys != null)
			{
				// The lists are reloaded only when both the player and TankSystem exist; otherwise
				// the old contents stay, and the counts below are recomputed from them.
				mUseHeroItemInfoList.Clear();
				mUseHeroItemInfoList.AddRange(tankSys.GetTankItemInfoList(Type_Card.Type_Card_Tank));

				mUseSkillItemInfoList.Clear();
				mUseSkillItemInfoList.AddRange(tankSys.GetTankItemInfoList(Type_Card.Type_Card_Skill));
			}

			PlayInfoData progess = player.GetPlayInfoData();
			if(progess != null && mCapNumber != null)
			{
				mCapNumber.text = progess.mCapNum.ToString();
			}
		}

		int holdSkillCardNum = 0;
		for (int a = 0; a < mUseSkillItemInfoList.Count; a++)
        {
			if (mUseSkillItemInfoList[a].mIsGet) holdSkillCardNum++;
        }

		if(mSkillNumber != null)
		{
			// For example, 3 owned out of 10 skill cards gives the label 3/10.
			mSkillNumber.text = holdSkillCardNum.ToString() + "/" + mUseSkillItemInfoList.Count.ToString();
		}

		int holdTankNum = 0;
		for (int a = 0; a < mUseHeroItemInfoList.Count; a++)
		{
			if (mUseHeroItemInfoList[a].mIsGet) holdTankNum++;
		}

		mHeroNumber.text = holdTankNum.ToString() + "/" + mUseHeroItemInfoList.Count.ToString();

		// Re-selects the active tab so a reload keeps the user's place; any value other than tank
		// falls through to the skill tab.
		if(mCardTagType == CardTag_Type.CardTag_Type_Tank)
		{
            OnClickTabTankClan();
		}
		else
		{
            OnClickTabSkillClan();
		}
	}

	private void HandleSetCell(LMBaseCellScript cell)
	{
		// Cells are numbered row by row: with mCacheCol = 4, the cell at row 2, column 1 maps to
		// 2*4+1 = 9 in the active list.
		int iIndex = cell.mRow * mGrid.mCacheCol + cell.mCol;

		if (mCardTagType == CardTag_Type.CardTag_Type_Tank)
        {
            // An explicit cast gives null only for a null cell; a cell of any other type throws
            // here.
            WildHeroItemScript script = (WildHeroItemScript)cell;
            if (script != null)
            {
                script.SetDisPlay(mUseHeroItemInfoList[iIndex],!mOpenByData);
            }
        }
        else if (mCardTagType == CardTag_Type.CardTag_Type_Skill)
        {
            WildHeroItemScript script = (WildHeroItemScript)cell;
            if (script != null)
            {
                script.SetDisPlay(mUseSkillItemInfoList[iIndex],!mOpenByData);
            }
        }
		// The upgrade guide runs only in the player's own view, and only for cards that are both
		// owned and upgradable.
		if(!mOpenByData){
	        bool isCanSkillUp = false;
	        if (mCardTagType == CardTag_Type.CardTag_Type_Tank)
	        {
	            isCanSkillUp = mUseHeroItemInfoList[iIndex].IsCanSkillUp() && mUseHeroItemInfoList[iIndex].mIsGet;
	        }
	        else if (mCardTagType == CardTag_Type.CardTag_Type_Skill)
	        {
	            isCanSkillUp = mUseSkillItemInfoList[iIndex].IsCanSkillUp() && mUseSkillItemInfoList[iIndex].mIsGet;
	        }
	        if (isCanSkillUp)
        	{	
        		if(mGuideArrow != null)
        		{
            		// The arrow is shown again only while the GuideTankUpgrade guide runs. Its
            		// SpriteClick child is then resized to 136 by 230 and moved onto this cell.
            		// Each qualifying cell moves it again, so it ends on whichever qualifying cell
            		// was set last.
            		mGuideArrow.SetActive(false);
	        		if(LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideTankUpgrade)){
	        			Transform temp = mGuideArrow.transform.Find("SpriteClick");
				    	if(temp != null)
				    	{
				    		UIWidget widget = temp.GetComponent<UIWidget>();
				    		if(widget != null)
				    		{
					    		widget.width = 136;
					    		widget.height = 230;
				    		}
				    		temp.position = cell.transform.position;
				    	}
             			mGuideArrow.SetActive(true);
	        		}	
        		}
        	}
        }
	}

	private void HandleBuyShopFinishEvent(int iEventID, object args)
	{
		Open();
	}

	private void HandleCellClick(int row, int col, GameObject obj)
	{
        // In the caller-data mode no detail panel opens.
        if (mOpenByData) return;

		int iIndex = row * mGrid.mCacheCol + col;

		// Tank cells open WildRoleDetailSgl only when the clicked object has a WildHeroItemScript,
		// while skill cells open WildSkillCardSgl without that check. HandleChangeSelectCard is
		// passed in so the panel can step to neighbouring cards.
		if (mCardTagType == CardTag_Type.CardTag_Type_Tank)
        {
            WildHeroItemScript script = obj.GetComponent<WildHeroItemScript>();

            if (script != null)
            {
                LMMonoSignleton<WildRoleDetailSgl>.GetInstance().Open(mUseHeroItemInfoList[iIndex], HandleChangeSelectCard);
            }
        }
        else if (mCardTagType == CardTag_Type.CardTag_Type_Skill)
        {
            LMMonoSignleton<WildSkillCardSgl>.GetInstance().Open(mUseSkillItemInfoList[iIndex], HandleChangeSelectCard);
        }
        mSelectObj = obj;
	}

    /// <summary>
    /// Finds the card with iCardID in the active list, steps one card right or left with
    /// wrap-around at both ends, and reopens the matching panel on that card. With 5 cards, right
    /// from index 4 goes to 0, and left from 0 goes to 4. If iCardID isn't found, index stays 0, so
    /// right opens index 1 and left opens the last card.
    /// </summary>
    private void HandleChangeSelectCard(bool isRight, int iCardID)
    {
        List<TankItemInfo> curInfoList = new List<TankItemInfo>();
        if (mCardTagType == CardTag_Type.CardTag_Type_Skill)
        {
            curInfoList.AddRange(mUseSkillItemInfoList);
        }
        else if (mCardTagType == CardTag_Type.CardTag_Type_Tank)
        {
            curInfoList.AddRange(mUseHeroItemInfoList);
        }

        int index = 0;
        for (int i = 0; i < curInfoList.Count;i++)
        {
            if (curInfoList[i].mTankID == iCardID)
            {
                index = i;
                break;
            }
        }
        if (isRight)
        {
            if (index < curInfoList.Count - 1)
            {
                index++;
            }
            else
            {
                index = 0;
            }
        }
        else
        {
            if (index > 0)
            {
                index--;
            }
            else
            {
                index = curInfoList.Count - 1;
            }
        }

        if (mCardTagType == CardTag_Type.CardTag_Type_Skill)
        {
            LMMonoSignleton<WildSkillCardSgl>.GetInstance().Open(curInfoList[index], HandleChangeSelectCard);
        }
        else if (mCardTagType == CardTag_Type.CardTag_Type_Tank)
        {
            LMMonoSignleton<WildRoleDetailSgl>.GetInstance().Open(curInfoList[index], HandleChangeSelectCard);
        }
    }

	/// <summary>
	/// Buys mBuyHeroID only when type is enType_YES; the message box is popped for any answer.
	/// </summary>
	private void HandleConfirmBuyShopItem(enClickType type)
	{
		if(type == enClickType.enType_YES)
		{
	 		BuyHeroClick(mBuyHeroID);
		}

		UIMessageBoxSgl.PopHidden();
	}
	
	/// <summary>
	/// Resizes the grid to the tank list and rewrites the owned/total label. In the caller-data
	/// mode the total is TankFactory's tank count, so 4 owned in a 6-entry list with 20 factory
	/// tanks shows 4/20.
	/// </summary>
	private void ReSetHeroGrid()
	{
		mGrid.SetCount(mUseHeroItemInfoList.Count);

        int holdTankNum = 0;
        for (int a = 0; a < mUseHeroItemInfoList.Count; a++)
		{
			if (mUseHeroItemInfoList[a].mIsGet) holdTankNum++;
		}

		if(!mOpenByData)
		{
			mHeroNumber.text = holdTankNum.ToString() + "/" + mUseHeroItemInfoList.Count.ToString();
		}
		else
		{
			mHeroNumber.text = holdTankNum.ToString() + "/" + LMMonoSignleton<TankFactory>.GetInstance().GetTankNum().ToString();
		}
	}

	private void ReSetSkillGrid()
	{
		mGrid.SetCount(mUseSkillItemInfoList.Count);

		int holdSkillCardNum = 0;
        for (int a = 0; a < mUseSkillItemInfoList.Count; a++)
		{
			if (mUseSkillItemInfoList[a].mIsGet) holdSkillCardNum++;
		}

		if(mSkillNumber != null)
		{
			mSkillNumber.text = holdSkillCardNum.ToString() + "/" + mUseSkillItemInfoList.Count.ToString();
		}
	}

    /// <summary>
    /// True when at least one card of the given type is both owned and upgradable. The tab methods
    /// use it for the red dots and for placing the guide arrow.
    /// </summary>
    private bool IsUpCard(CardTag_Type type)
    {
        bool isUp = false;
        List<TankItemInfo> curInfoList = new List<TankItemInfo>();
        if (type == CardTag_Type.CardTag_Type_Tank)
        {
            curInfoList.AddRange(mUseHeroItemInfoList);
        }
        else if (type == CardTag_Type.CardTag_Type_Skill)
        {
            curInfoList.AddRange(mUseSkillItemInfoList);
        }

        for (int i = 0; i < curInfoList.Count;i++)
        {
            if (curInfoList[i].mIsGet && curInfoList[i].IsCanSkillUp())
            {
                isUp = true;
                break;
            }
        }

        return isUp;
    }
	/// <summary>
	/// Sends a request only when iHeroID has both a tank shop entry and a tank definition, and the
	/// request carries the shop entry's mID, not the hero ID. The subscribed buy-finished event,
	/// when raised, reloads the screen.
	/// </summary>
	public void BuyHeroClick(int iHeroID)
	{
		FenbeNex.ShopItem shopItems = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItemByItemID(iHeroID, enShopItemType.enShopItemType_TANK);
	    if (shopItems != null)
	    {
	        FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iHeroID);
	        if (item != null)
	        {
	            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
	            if (player != null)
	            {
	                ShopSystem shopSystem = player.GetSubSystem<ShopSystem>();
	                if (shopSystem != null)
	                {
	                    shopSystem.SendBuyShopItemRequest(shopItems.mID, 0);
	                }
	            }
	        }
	    }
	}

	public void OnCapRankClick()
	{
		LMMonoSignleton<WildRankingListSgl>.GetInstance().Open();
	}

	private void HandlePropLvRefreshEvent(int iEventID, object args)
	{
		// Invoke looks Open up by name half a second later, so renaming Open would break this call
		// without a compile error.
		Invoke("Open", 0.5f);
	}

    private void HandleAddTankEvent(int iEventID, object args)
	{
		Open();
	}

	public void HiddenClick()
	{
		WildRoleSgl.PopHidden();
	}

	/// <summary>
	/// Selects the tank page and rebuilds the grid from the tank list. It then shows the skill
	/// tab's red dot if any skill card can be upgraded, and clears the current tab's dot.
	/// </summary>
	public void OnClickTabTankClan()
	{
	    LMTabControlScript tabScript = GetComponent<LMTabControlScript>();
        if (tabScript != null)
        {
            tabScript.SelectPage((int)CardTag_Type.CardTag_Type_Tank);
        }

        mCardTagType = CardTag_Type.CardTag_Type_Tank;
        ReSetHeroGrid();

		if(mTabControl != null)
		{
            bool isSkillUp = IsUpCard(CardTag_Type.CardTag_Type_Skill);
            bool isTankUp = IsUpCard(CardTag_Type.CardTag_Type_Tank);

            //武将需求被卡,技能能升级
            if (!isTankUp && isSkillUp && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideTankUpgrade))
            {
                if(mGuideArrow != null)
                {
                    // Reparenting leaves the arrow under the tab; HandleSetCell later moves only
                    // its SpriteClick child, not the arrow itself.
                    mGuideArrow.transform.parent = mTabControl.mTabs[(int)CardTag_Type.CardTag_Type_Skill].transform;
                    mGuideArrow.transform.position = mTabControl.mTabs[(int)CardTag_Type.CardTag_Type_Skill].transform.position;
                    mGuideArrow.SetActive(true);
                }
            }
            // mTabs and mReds are indexed by CardTag_Type cast to int, so their order in the tab
            // control must match the enum.
            mTabControl.mReds[(int)CardTag_Type.CardTag_Type_Skill].gameObject.SetActive(isSkillUp);
			mTabControl.mReds[(int)mCardTagType].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Mirrors OnClickTabTankClan with the two tabs' roles swapped: the tank tab's dot shows tank
	/// upgrades, and the arrow can move onto the tank tab.
	/// </summary>
	public void OnClickTabSkillClan()
	{
	    LMTabControlScript tabScript = GetComponent<LMTabControlScript>();
        if (tabScript != null)
        {
            tabScript.SelectPage((int)CardTag_Type.CardTag_Type_Skill);
        }

        mCardTagType = CardTag_Type.CardTag_Type_Skill;
        ReSetSkillGrid();
		if(mTabControl != null)
		{
            bool isSkillUp = IsUpCard(CardTag_Type.CardTag_Type_Skill);
            bool isTankUp = IsUpCard(CardTag_Type.CardTag_Type_Tank);

            //技能需求被卡,武将能升级
            if (isTankUp && !isSkillUp && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideTankUpgrade))
            {
                if (mGuideArrow != null)
                {
                    mGuideArrow.transform.parent = mTabControl.mTabs[(int)CardTag_Type.CardTag_Type_Tank].transform;
                    mGuideArrow.transform.position = mTabControl.mTabs[(int)CardTag_Type.CardTag_Type_Tank].transform.position;
                    mGuideArrow.SetActive(true);
                }
            }
			mTabControl.mReds[(int)CardTag_Type.CardTag_Type_Tank].gameObject.SetActive(isTankUp);
			mTabControl.mReds[(int)mCardTagType].gameObject.SetActive(false);
		}
	}

	void OnDestroy()
	{
		// Removes every handler subscribed in Start, so the event manager keeps no delegate
		// pointing at this destroyed component.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, HandlePropLvRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, HandleAddTankEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, HandleBuyShopFinishEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CARD_NEWS_ICON, HandleCardNewIconEvent);
        }

		// Assigning null clears each grid callback as a whole, including any handlers that other
		// code added.
		mGrid.onSetCell = null;
		mGrid.onCellClick = null;
        mGrid.onSetCellFinish = null;
		mGrid = null;
		mHeroNumber = null;
        mSkillNumber = null;
        mCapNumber = null;

		mUseHeroItemInfoList.Clear();
		mUseHeroItemInfoList = null;

		mUseSkillItemInfoList.Clear();
		mUseSkillItemInfoList = null;

		mHeroPrefab = null;
		mGuideArrow = null;
		mSelectObj = null;
	}
}
