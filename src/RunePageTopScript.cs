/*
 * Runs the row of rune-page tabs above the rune installer. It shows the current page's name and
 * one tab per page that RuneSystem holds, and marks the selected tab. The add button appears only
 * while the page count is below a configured maximum. Pressing a tab writes that page's id into
 * the shared RuneInstallScript.pageId, then redraws the row and the installer. Adding a page opens
 * a confirm box priced by GetCost; on confirm, the diamond balance is checked before a create
 * request goes to the server.
 */
using System;
using System.Collections.Generic;
using GSProto;
using FenbeNex;
using UnityEngine;

public class RunePageTopScript : MonoBehaviour
{
    /// <summary>
    /// Shared with the installer: pageId is the selected page, read by RefreshUI and the tab
    /// handlers and written by the OnPageBtn methods.
    /// </summary>
    public RuneInstallScript mRuneInstallScript;
    public UILabel mPageName;
    /// <summary>
    /// Tab i stands for the i-th entry of RuneSystem's page list, so each OnPageBtnN handler reads
    /// index N.
    /// </summary>
    public UIButton[] mPageBtn;
    public UIGrid mBtnGrid;
    public UIButton mAddBtn;
    public RunePageModifyNameBoxScript mRunePageModifyNameBoxScript;

    private void OnDestroy()
    {
        mRuneInstallScript = null;
        mPageName = null;
        for (var i = 0; i < mPageBtn.Length; i++)
        {
            mPageBtn[i] = null;
        }
        mPageBtn = null;
        mBtnGrid = null;
        mAddBtn = null;
        mRunePageModifyNameBoxScript = null;
    }

    /// <summary>
    /// Rebuilds the whole row from RuneSystem's page list each time it runs, so it can be called
    /// after any change to the pages or to pageId.
    /// </summary>
    public void RefreshUI()
    {
        List<RunePageInfo> runePageInfos = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRunePageDataList();
        for (int i = 0; i < runePageInfos.Count; i++)
        {
            // If no page matches pageId, the label keeps whatever text it had before.
            if (mRuneInstallScript.pageId == runePageInfos[i].iRunePageId)
            {
                mPageName.text = runePageInfos[i].strRuneName;
            }
        }

        // Hides every tab first and then shows only the first Count, so tabs from a longer earlier
        // list don't stay visible.
        for (int i = 0; i < mPageBtn.Length; i++)
        {
            mPageBtn[i].gameObject.SetActive(false);
        }

        for (int i = 0; i < runePageInfos.Count; i++)
        {
            mPageBtn[i].gameObject.SetActive(true);
        }

        // Resets all tabs to the unselected look before marking the match, so only one tab ends up
        // selected.
        for (int i = 0; i < mPageBtn.Length; i++)
        {
            SetQBtn(mPageBtn[i], false);
        }

        for (int i = 0; i < runePageInfos.Count; i++)
        {
            if (mRuneInstallScript.pageId == runePageInfos[i].iRunePageId)
            {
                SetQBtn(mPageBtn[i], true);
                break;
            }
        }

        // The limit comes from global config as text; once the page count reaches it, the add
        // button is hidden.
        if (runePageInfos.Count >= int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNEPAGE_MAX).mValue1))
        {
            mAddBtn.gameObject.SetActive(false);
        }
        else
        {
            mAddBtn.gameObject.SetActive(true);
            // Puts the add button just after the last visible tab: for example, with cellWidth 100
            // and 3 pages, x = 100 * 3 + 290 = 590. The y position is kept.
            mAddBtn.transform.localPosition = new Vector3(mBtnGrid.cellWidth * runePageInfos.Count + 290, mAddBtn.transform.localPosition.y);
        }
    }

    /// <summary>
    /// Only opens a confirm box that shows the price of the next page. Buying happens in
    /// HandleMessageBoxCallBack after the player confirms.
    /// </summary>
    public void Add()
    {
        MessageBoxData messageBoxData = new MessageBoxData();
        messageBoxData.mMessageBoxType = enMessageBoxType.enType_OK_CANCEL;
        messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE);
        messageBoxData.mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_BUYPAGECOSTDES), GetCost());
        messageBoxData.mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_BUYPAGECANCEL);
        messageBoxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNEZONE_BUYPAGECONFIRM);
        messageBoxData.mShowClose = true;
        LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleMessageBoxCallBack, enMessageGetMoreType.enType_Diamond);
    }

    /// <summary>
    /// Called by the message box with the button pressed. The box is popped on every path, whether
    /// the player confirmed, cancelled or lacked diamonds.
    /// </summary>
    private void HandleMessageBoxCallBack(enClickType type)
    {
        if (type == enClickType.enType_YES)
        {
            // GetCost is worked out again here, so the check uses the current page count rather
            // than the one shown in the box.
            if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetDiamond() <GetCost())
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOT_ENOUGH_DIAMOND), null, 3, TipsType.Warn);
            }
            else
            {
                GSProto.CSMessage reqData = new GSProto.CSMessage();
                reqData.iCmd = 11731;
                reqData.csCreateNewRunePage = new GSProto.CMD_CREATE_NEW_RUNE_PAGE_CS();
                // The default page name is a localized text whose id is stored as a string in
                // global config, so it is parsed to int before lookup.
                reqData.csCreateNewRunePage.strRunePageName = LMMonoSignleton<LocManager>.GetInstance().GetText(int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNEPAGEDEFAULTNAME).mValue1));
                // Nothing changes locally here; the new page only shows up once the page data is
                // updated and RefreshUI runs again.
                PBNetworkWrapper.SendData(reqData, false);
            }
        }
        UIMessageBoxSgl.PopHidden();
    }

    public void OnModifyName()
    {
        mRunePageModifyNameBoxScript.gameObject.SetActive(true);
        mRunePageModifyNameBoxScript.SetDisplay(mRuneInstallScript.pageId);
    }

    /// <summary>
    /// Reads a '#'-separated price list indexed by how many pages exist now. For example,
    /// "0#100#200" with 2 pages gives 200, and with 3 pages the list is used up and it returns -1.
    /// </summary>
    private int GetCost()
    {
        string[] costList = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_RUNAPAGECOSTLIST).mValue1
            .Split(new char[] {'#'});
        int nowCount = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
            .GetRunePageDataList().Count;
        if (costList.Length <= nowCount) return -1;
        return int.Parse(costList[nowCount]);
    }

    /// <summary>
    /// A selected tab has its collider turned off, so the current page can't be clicked again. The
    /// two sprite names set the selected and normal looks.
    /// </summary>
    private void SetQBtn(UIButton btn, bool b)
    {
        if (b)
        {
            btn.GetComponent<BoxCollider>().enabled = false;
            btn.GetComponent<UISprite>().spriteName = "zb_anniu1";
        }
        else
        {
            btn.GetComponent<BoxCollider>().enabled = true;
            btn.GetComponent<UISprite>().spriteName = "zb_anniu2";
        }
    }

    /// <summary>
    /// Tab handlers 0 to 9 all follow the same order: set pageId from that index of the page list,
    /// redraw the tabs, then let the installer move to the page and reset.
    /// </summary>
    public void OnPageBtn0()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
            .GetRunePageDataList()[0].iRunePageId;

        RefreshUI();
        // Runs after RefreshUI, so the installer sees the pageId that was just set.
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn1()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
            .GetRunePageDataList()[1].iRunePageId;

        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn2()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
            .GetRunePageDataList()[2].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn3()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[3].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn4()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[4].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn5()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[5].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn6()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[6].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn7()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[7].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn8()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[8].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }

    public void OnPageBtn9()
    {
        mRuneInstallScript.pageId = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>()
           .GetRunePageDataList()[9].iRunePageId;
        RefreshUI();
        mRuneInstallScript.GoToPageAndReset();
    }
}
