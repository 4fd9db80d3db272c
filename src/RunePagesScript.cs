/*
 * Controls the rune slots of the current page and the rune bag next to them. RefreshUI takes
 * optional server page data, stores it in RuneSystem, gives each slot a state (Fill, Empty,
 * Limiting, Close), draws the highlight and rebuilds the right-side bag. highLightSlotId is the
 * selected slot, and 0 means none. Clicking a bag rune either equips it into that slot and moves
 * the highlight to the next empty slot, or, with nothing selected, sends it to the first empty
 * slot of the rune's type. Unlocking a slot, unequipping and clearing a page go through confirm
 * boxes and server commands; the confirm callbacks read fields set before the box opened.
 */
using System.Collections.Generic;
using FenbeNex;
using UnityEngine;

public class RunePagesScript : MonoBehaviour
{
    public RuneInstallScript mRuneInstallScript;
    public RunePosScript mRunePosScript;
    public RunePageRightSideScript mRunePageRightSideScript;
    /// <summary>
    /// Selected slot id. Any value 0 or below means no selection, which changes how bag clicks
    /// behave.
    /// </summary>
    public int highLightSlotId;
    /// <summary>
    /// The slot that was highlighted before the last automatic move. ShouldResetRightSideBagPos
    /// compares it with the current highlight.
    /// </summary>
    public int autoMoveLastHighLightSlotId;
    /// <summary>
    /// Kept so the unlock confirm callback knows which slot was clicked when the box opened.
    /// </summary>
    private int latestClickSlotId;

    void OnDestroy()
    {
        mRuneInstallScript = null;
        mRunePosScript = null;
        mRunePageRightSideScript = null;
    }


    /// <summary>
    /// Pass server data to store it first. With no argument, it only redraws from what RuneSystem
    /// already holds.
    /// </summary>
    public void RefreshUI(GSProto.CMD_REQ_RUNEPAGE_INFO_SC data = null)
    {
        if (data != null)
        {
            LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().SetRunePageData(data);
        }
        RefreshRuneUnits();
        mRunePosScript.SetHighLight(highLightSlotId);
        // The bag list is passed the equip handler and a flag saying whether its scroll position
        // should reset.
        mRunePageRightSideScript.RefreshUI(RightSightItemClick, ShouldResetRightSideBagPos());
    }

    /// <summary>
    /// Each unit's state comes from the data for the current page. A slot that has data is Fill
    /// when its rune id is above 0, otherwise Empty. A slot with no data is Limiting or Close,
    /// depending on shouldLimit.
    /// </summary>
    private void RefreshRuneUnits()
    {
        RuneSystem mSystem = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>();
        for (int i = 0; i < mRunePosScript.mUnits.Length; i++)
        {
            if (mSystem.isSlotDataExist(mRunePosScript.mUnits[i].slotid, mRuneInstallScript.pageId))
            {
                int runeId = mSystem.GetRuneIdInSlot(mRunePosScript.mUnits[i].slotid, mRuneInstallScript.pageId);
                if (runeId > 0)
                {
                    mRunePosScript.mUnits[i].RefreshUI(SlotState.Fill, runeId);
                }
                else
                {
                    mRunePosScript.mUnits[i].RefreshUI(SlotState.Empty);
                }
            }
            else
            {
                if (shouldLimit(mRunePosScript.mUnits[i].slotid))
                {
                    mRunePosScript.mUnits[i].RefreshUI(SlotState.Limiting);
                }
                else
                {
                    mRunePosScript.mUnits[i].RefreshUI(SlotState.Close);
                }
            }
        }
    }

    /// <summary>
    /// Returns true when the slot has no configured predecessor, and otherwise true only if that
    /// predecessor slot has data on this page. So a locked slot shows as buyable (Limiting) only
    /// once the slot before it is open, and stays Close otherwise.
    /// </summary>
    private bool shouldLimit(int slotId)
    {
        RuneSlotItem beforeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetBeforeLimitLevelSlotItem(slotId);
        if (beforeItem == null) return true;
        else return LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().isSlotDataExist(beforeItem.mID, mRuneInstallScript.pageId);
    }

    /// <summary>
    /// Only Empty and Fill slots can be selected. A Limiting slot opens the unlock purchase box and
    /// keeps the current highlight. Any other state changes nothing, though the view is still
    /// redrawn.
    /// </summary>
    public void OnSlotClick(int slotId)
    {
        latestClickSlotId = slotId;
        mRunePageRightSideScript.isUnHighlightBagMode = false; 
        // Reads the state drawn in the last refresh, not RuneSystem directly.
        switch (mRunePosScript.GetSlotState(slotId))
        {
            case SlotState.Empty:
            case SlotState.Fill:
                highLightSlotId = slotId;
                break;
            case SlotState.Limiting:
                MessageBoxData messageBoxData = new MessageBoxData();
                messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK_CANCEL;
                messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
                // The price is worked out from the clicked slot's unlock level and the player's
                // level (see GetSlotCost).
                messageBoxData.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_SLOTCOSTDES), GetSlotCost(slotId));
                messageBoxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_BUYPAGECANCEL);
                messageBoxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_BUYPAGECONFIRM);
                messageBoxData.mShowClose = true;
                LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleMessageBoxCallBack, enMessageGetMoreType.enType_Diamond);
                break;
        }
        RefreshUI();
    }

    /// <summary>
    /// Returns None when nothing is selected, or when the highlighted id matches no unit.
    /// </summary>
    public SlotState GetSelectSlotState()
    {
        if (highLightSlotId > 0)
        {
            return mRunePosScript.GetSlotState(highLightSlotId);
        }
        return SlotState.None;
    }

    /// <summary>
    /// Equip handler for the bag list. With a selection, it equips into that slot and then moves
    /// the highlight forward locally, without waiting for the server's reply. Without a selection,
    /// it looks for the first slot of the rune's type in config order that is currently Empty.
    /// </summary>
    public void RightSightItemClick(GSProto.RuneItem item)
    {
        if (highLightSlotId > 0)
        {
            GSProto.CSMessage reqData = new GSProto.CSMessage();
            reqData.iCmd = 11711;
            reqData.csRuneOnItem = new GSProto.CMD_RUNE_ON_ITEM_CS();
            reqData.csRuneOnItem.iRuneItemBagID = item.iRuneItemBagID;
            reqData.csRuneOnItem.iRunePageID = mRuneInstallScript.pageId;
            reqData.csRuneOnItem.iRuneSlotID = highLightSlotId;
            PBNetworkWrapper.SendData(reqData, false);
            highLightNextEmptySlot();
        }
        else
        {
            RuneItem runeItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(item.iRuneItemID);
            // The rune's config type is cast to RuneType so it can match against each slot's
            // configured type in FindSlot.
            RuneSlotItem runeSlot = FindSlot((RuneType)runeItem.mType, SlotState.Empty);
            if (runeSlot == null)
            {
                // With no empty slot of this type, a Limiting slot of that type picks the "need
                // more slots" tip instead of the "no more slots" tip. Neither case sends a
                // request.
                runeSlot = FindSlot((RuneType)runeItem.mType, SlotState.Limiting);
                if (runeSlot == null)
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_NOMORESLOT), null, 3, TipsType.Warn);
                }
                else
                {
                    LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_NEEDMORESLOT), null, 3, TipsType.Warn);
                }
            }
            else
            {
                GSProto.CSMessage reqData = new GSProto.CSMessage();
                reqData.iCmd = 11711;
                reqData.csRuneOnItem = new GSProto.CMD_RUNE_ON_ITEM_CS();
                reqData.csRuneOnItem.iRuneItemBagID = item.iRuneItemBagID;
                reqData.csRuneOnItem.iRunePageID = mRuneInstallScript.pageId;
                reqData.csRuneOnItem.iRuneSlotID = runeSlot.mID;
                PBNetworkWrapper.SendData(reqData, false);
            }
        }

    }

    /// <summary>
    /// Asks the server to unequip whatever is in the highlighted slot of the current page. It sends
    /// highLightSlotId even when nothing is selected.
    /// </summary>
    public void OnRuneDown()
    {
        GSProto.CSMessage reqData = new GSProto.CSMessage();
        reqData.iCmd = 11712;
        reqData.csRuneDownItem = new GSProto.CMD_RUNE_DOWN_ITEM_CS();
        reqData.csRuneDownItem.iRunePageID = mRuneInstallScript.pageId;
        reqData.csRuneDownItem.iRuneSlotID = highLightSlotId;
        PBNetworkWrapper.SendData(reqData, false);
    }

    /// <summary>
    /// Searches forward from the highlight, wrapping past the last unit back to 1, for the first
    /// Empty slot, and stops with 0 once it gets back to the start. For example, with 30 units and
    /// highlight 29, it checks 30, then 1, 2, and so on up to 28. If none is Empty it reaches 29
    /// and sets the highlight to 0.
    /// </summary>
    public void highLightNextEmptySlot()
    {
        // With no selection, the search starts as if slot 1 were selected, so slot 1 itself is
        // only checked last, after the wrap.
        if (highLightSlotId <= 0) highLightSlotId = 1;
        // The slot we are leaving, recorded before the move so the bag can tell whether the rune
        // type changed.
        autoMoveLastHighLightSlotId = highLightSlotId;
        int nextSlot = highLightSlotId + 1;
        while (true)
        {
            if (nextSlot == highLightSlotId)
            {
                highLightSlotId = 0;
                break;
            }
            if (mRunePosScript.GetSlotState(nextSlot) == SlotState.Empty)
            {
                highLightSlotId = nextSlot;
                break;
            }
            else
            {
                nextSlot += 1;
                if (nextSlot > mRunePosScript.mUnits.Length) nextSlot = 1;
            }
        }
        RefreshUI();
    }

    /// <summary>
    /// Confirm step for clearing every rune from the current page; the request is sent in
    /// HandleOneKeyDown.
    /// </summary>
    public void OneKeyDown()
    {
        MessageBoxData messageBoxData = new MessageBoxData();
        messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK_CANCEL;
        messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
        messageBoxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEONEKEYDOWN);
        messageBoxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL);
        messageBoxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_YES);
        messageBoxData.mShowClose = true;
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleOneKeyDown, enMessageGetMoreType.enType_Diamond);
    }

    /// <summary>
    /// Sends the clear request only on YES. The box is popped on every path.
    /// </summary>
    private void HandleOneKeyDown(enClickType t)
    {
        if (t == enClickType.enType_YES)
        {
            GSProto.CSMessage reqData = new GSProto.CSMessage();
            reqData.iCmd = 11730;
            reqData.csOneKeyRuneDownItem = new GSProto.CMD_ONEKEY_RUNE_DOWN_ITEM_CS();
            reqData.csOneKeyRuneDownItem.iRunePageId = mRuneInstallScript.pageId;
            PBNetworkWrapper.SendData(reqData, false);
        }
        UIMessageBoxSgl.PopHidden();
    }


    /// <summary>
    /// Rune id in the highlighted slot of the current page, as RuneSystem returns it for that id.
    /// </summary>
    public int GetHighLightRuneId()
    {
        return LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRuneIdInSlot(highLightSlotId, mRuneInstallScript.pageId);
    }

    /// <summary>
    /// Unlock confirm callback. It uses latestClickSlotId because the box is modal and the click
    /// came before it opened. The cost is worked out again at confirm time.
    /// </summary>
    private void HandleMessageBoxCallBack(enClickType type)
    {
        if (type == enClickType.enType_YES)
        {
            if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetDiamond() < GetSlotCost(latestClickSlotId))
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOT_ENOUGH_DIAMOND), null, 3, TipsType.Warn);
            }
            else
            {
                GSProto.CSMessage reqData = new GSProto.CSMessage();
                reqData.iCmd = 11733;
                reqData.csOpenRuneSlot = new GSProto.CMD_OPEN_RUNE_SLOT_CS();
                reqData.csOpenRuneSlot.iRuneSlotId = latestClickSlotId;
                reqData.csOpenRuneSlot.iRunePageId = mRuneInstallScript.pageId;
                PBNetworkWrapper.SendData(reqData, false);
            }
        }
        UIMessageBoxSgl.PopHidden();
    }

    /// <summary>
    /// Cost = base + (unlock level - player level) * per-level cost, with both factors taken from
    /// global config. For example, base 100, per level 10, unlock level 30 and player level 25 give
    /// 150. When the player is above the unlock level, the result falls below the base.
    /// </summary>
    private int GetSlotCost(int slotId)
    {
        int baseCost = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNESLOTCOSTVAR1).mValue1);
        int costPerLevel = int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNESLOTCOSTVAR2).mValue1);
        int playerLevel = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData().mPlayerLevel;
        int limitLevel = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneSlotItemByID(slotId).mLimitLevel;
        return ((baseCost) + ((limitLevel - playerLevel) * costPerLevel));
    }

    /// <summary>
    /// True when either slot's config can't be found (for example, highlight 0) or when the old and
    /// new slots take different rune types. It is false only when both exist and share a type.
    /// </summary>
    private bool ShouldResetRightSideBagPos()
    {
        RuneSlotItem lastItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneSlotItemByID(autoMoveLastHighLightSlotId);
        if (lastItem == null)
        {
            return true;
        }

        RuneSlotItem nowItem = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneSlotItemByID(highLightSlotId);
        if (nowItem == null)
        {
            return true;
        }

        if (lastItem.mType != nowItem.mType)
        {
            return true;
        } 
        return false;
    }

    public void RefreshRightSideUIBagMode()
    {
        mRunePageRightSideScript.RefreshUIBagMode(RightSightItemClick);
    }

    /// <summary>
    /// Returns the first slot in RuneFactory's config list order that matches both the type and the
    /// drawn state, or null.
    /// </summary>
    private RuneSlotItem FindSlot(RuneType t, SlotState s)
    {
        List<RuneSlotItem> runeSlotItems = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneSlotItemList();
        for (int i = 0; i < runeSlotItems.Count; i++)
        {
            if (runeSlotItems[i].mType == (int) t && mRunePosScript.GetSlotState(runeSlotItems[i].mID) == s)
            {
                return runeSlotItems[i];
            }
        }
        return null;
    }

    /// <summary>
    /// Clears the selection, so the next bag click takes the first-empty-slot path.
    /// </summary>
    public void OnBackToTotal()
    {
        highLightSlotId = 0;
        RefreshUI();
    }
    

}
