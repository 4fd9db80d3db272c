/*
 * Championship list screen with three tabs (official, own and player-created games), paging, and a
 * room-id search for player-created games. Every request is a CMD_CHAMPIONSHIP_QUERY_LIST built
 * from the current tab, page and query id; it is also sent every 10 seconds from Start and after
 * join-match or error events. RefreshUI rebuilds the grid from a reply, restyles the tabs and
 * updates the page label, and it is the only place that updates mNowPage and mTotalPage. Button
 * handlers set isInitPos so that the next rebuild resets the scroll to the position captured in
 * Open.
 */
using System;
using UnityEngine;
using GSProto;

public class UIChampionshipScript : MonoBehaviour
{
    public UITextureInfo mBkg;

    public UIButton mBtnTab0;
    public UISprite mSptTab0;
    public UILabel mLblTab0;
    public UIButton mBtnTab1;
    public UISprite mSptTab1;
    public UILabel mLblTab1;
    public UIButton mBtnTab2;
    public UISprite mSptTab2;
    public UILabel mLblTab2;

    public UILabel mLblPage;

    public UIPanel mPanel;
    public UIButton mCreate;
    public UIInput mInput;

    public UIGrid mGrid;
    public GameObject mChampionshipItemPfb;

    /// <summary>
    /// Panel position captured in Open; restored whenever isInitPos is set.
    /// </summary>
    Vector3 mPanelLocPos = Vector3.zero;

    public CMD_CHAMPIONSHIP_QUERY_LIST_SC mData;

    GSProto.enChampionshipType mNowTabType = GSProto.enChampionshipType.enChampionshipType_Official;

    /// <summary>
    /// Zero-based page number; the label shows it plus one.
    /// </summary>
    int mNowPage = 0;
    int mTotalPage = 0;

    /// <summary>
    /// -1 means no room-id filter, the value every tab button and an empty search use.
    /// </summary>
    int mQueryId = -1;

    /// <summary>
    /// Set by tab, page and search actions so that the next RefreshUI scrolls back to the start;
    /// RefreshUI then clears it.
    /// </summary>
    bool isInitPos = false;

    void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((ushort)(int)GlobalEventDef.EVENT_CHAMPIONSHIP_JOINMATCH, OnJoinMatchEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((ushort)(int)GlobalEventDef.EVENT_ERRORCODE, OnErrorCodeEvent);
        }
        mBkg = null;
        mBtnTab0 = null;
        mSptTab0 = null;
        mLblTab0 = null;
        mBtnTab1 = null;
        mSptTab1 = null;
        mLblTab1 = null;
        mBtnTab2 = null;
        mSptTab2 = null;
        mLblTab2 = null;
        mLblPage = null;
        mPanel = null;
        mCreate = null;
        mInput = null;
        mGrid = null;
        mChampionshipItemPfb = null;
        mData = null;
    }

    void Start()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((ushort)(int)GlobalEventDef.EVENT_CHAMPIONSHIP_JOINMATCH, OnJoinMatchEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((ushort)(int)GlobalEventDef.EVENT_ERRORCODE, OnErrorCodeEvent);

        // Re-queries the current tab, page and filter every 10 seconds, starting immediately.
        InvokeRepeating("GetAndRefreshData", 0, 10f);
    }

    /// <summary>
    /// Captures the panel's starting position, which later resets scrolling, and then builds the
    /// list.
    /// </summary>
    public void Open(CMD_CHAMPIONSHIP_QUERY_LIST_SC data)
    {
        mBkg.SetDisplay("bj_1", false);
        mData = data;
        mPanelLocPos = mPanel.transform.localPosition;
        RefreshUI();
    }

    /// <summary>
    /// A null argument rebuilds from the stored mData, which redraws the last reply.
    /// </summary>
    public void RefreshUI(CMD_CHAMPIONSHIP_QUERY_LIST_SC data = null)
    {
        if (data != null)
        {
            mData = data;
        }
        // Destroy is deferred, so each child is detached first; that is what shrinks childCount
        // and ends the loop.
        while (mGrid.transform.childCount > 0)
        {
            Transform trans = mGrid.transform.GetChild(0);
            trans.parent = null;
            GameObject.Destroy(trans.gameObject);
        }

        if (isInitPos)
        {
            mPanel.transform.localPosition = mPanelLocPos;
            mPanel.clipOffset = Vector2.zero;
            isInitPos = false;
        }

        // All tabs are first reset to the clickable, unselected look. The current tab then gets
        // the selected sprite, dark text and a disabled collider so it cannot be clicked again.
        // Only the player-created tab shows the create button and the search input.
        mCreate.gameObject.SetActive(false);
        mInput.gameObject.SetActive(false);
        mBtnTab0.GetComponent<BoxCollider>().enabled = true;
        mSptTab0.spriteName = "anniu_4";
        mLblTab0.color = new Color(141f / 255f, 182f / 255f, 237f / 255f);
        mLblTab0.effectColor = new Color(141f / 255f, 182f / 255f, 237f / 255f);
        mBtnTab1.GetComponent<BoxCollider>().enabled = true;
        mSptTab1.spriteName = "anniu_4";
        mLblTab1.color = new Color(141f / 255f, 182f / 255f, 237f / 255f);
        mLblTab1.effectColor = new Color(141f / 255f, 182f / 255f, 237f / 255f);
        mBtnTab2.GetComponent<BoxCollider>().enabled = true;
        mSptTab2.spriteName = "anniu_4";
        mLblTab2.color = new Color(141f / 255f, 182f / 255f, 237f / 255f);
        mLblTab2.effectColor = new Color(141f / 255f, 182f / 255f, 237f / 255f);
        switch (mNowTabType)
        {
            case enChampionshipType.enChampionshipType_Official:
                mBtnTab0.GetComponent<BoxCollider>().enabled = false;
                mSptTab0.spriteName = "anniu_3";
                mLblTab0.color = new Color(49f / 255f, 49f / 255f, 49f / 255f);
                mLblTab0.effectColor = new Color(49f / 255f, 49f / 255f, 49f / 255f);
                break;
            case enChampionshipType.enChampionshipType_Self:
                mBtnTab1.GetComponent<BoxCollider>().enabled = false;
                mSptTab1.spriteName = "anniu_3";
                mLblTab1.color = new Color(49f / 255f, 49f / 255f, 49f / 255f);
                mLblTab1.effectColor = new Color(49f / 255f, 49f / 255f, 49f / 255f);
                break;
            case enChampionshipType.enChampionshipType_Customer:
                mBtnTab2.GetComponent<BoxCollider>().enabled = false;
                mSptTab2.spriteName = "anniu_3";
                mLblTab2.color = new Color(49f / 255f, 49f / 255f, 49f / 255f);
                mLblTab2.effectColor = new Color(49f / 255f, 49f / 255f, 49f / 255f);

                mCreate.gameObject.SetActive(true);
                mInput.gameObject.SetActive(true);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
        for (int i = 0; i < mData.szList.Count; ++i)
        {
            GameObject copy = NGUITools.AddChild(mGrid.gameObject, mChampionshipItemPfb);
            copy.GetComponent<ChampionshipItemScript>().SetDisplay(mData.szList[i]);
        }
        mGrid.Reposition();
        // With no pages the label shows "0/0", and mNowPage and mTotalPage keep their previous
        // values. Otherwise, for example, iReqPage 0 of 3 shows "1/3".
        if (mData.iTatolPage <= 0)
        {
            mLblPage.text = "0/0";
        }
        else
        {
            mNowPage = mData.iReqPage;
            mTotalPage = mData.iTatolPage;
            mLblPage.text = ((mData.iReqPage + 1) + "/" + mData.iTatolPage);
        }
        if (UICamera.currentTouch != null)
        {
            mPanel.GetComponent<UIScrollView>().Drag();
        }
    }

    /// <summary>
    /// Requests the previous page of the current tab and filter; mNowPage itself changes only when
    /// the reply reaches RefreshUI. On page 0 the check 0 - 1 &lt; 0 returns without sending.
    /// </summary>
    public void BtnFrontClick()
    {
        if (mNowPage - 1 < 0 || mNowPage - 1 >= mTotalPage)
            return;
        isInitPos = true;
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST;
        msg.csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS();
        msg.csQueryChampionshipList.iQueryTyep = (int)mNowTabType;
        msg.csQueryChampionshipList.iReqPage = mNowPage - 1;
        msg.csQueryChampionshipList.iQueryID = mQueryId;
        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// Requests the next page; on page 2 of 3 the check 3 &gt;= 3 returns without sending.
    /// </summary>
    public void BtnBackClick()
    {
        if (mNowPage + 1 < 0 || mNowPage + 1 >= mTotalPage)
            return;
        isInitPos = true;
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST;
        msg.csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS();
        msg.csQueryChampionshipList.iQueryTyep = (int)mNowTabType;
        msg.csQueryChampionshipList.iReqPage = mNowPage + 1;
        msg.csQueryChampionshipList.iQueryID = mQueryId;
        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// Switching tab clears the search filter and asks for page 0 of the new tab.
    /// </summary>
    public void BtnOffical()
    {
        mQueryId = -1;
        isInitPos = true;
        mNowTabType = GSProto.enChampionshipType.enChampionshipType_Official;

        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST;
        msg.csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS();
        msg.csQueryChampionshipList.iQueryTyep = (int)enChampionshipType.enChampionshipType_Official;
        msg.csQueryChampionshipList.iReqPage = 0;
        msg.csQueryChampionshipList.iQueryID = -1;
        PBNetworkWrapper.SendData(msg);
    }

    public void BtnMyGame()
    {
        mQueryId = -1;
        isInitPos = true;
        mNowTabType = GSProto.enChampionshipType.enChampionshipType_Self;
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST;
        msg.csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS();
        msg.csQueryChampionshipList.iQueryTyep = (int)enChampionshipType.enChampionshipType_Self;
        msg.csQueryChampionshipList.iReqPage = 0;
        msg.csQueryChampionshipList.iQueryID = -1;
        PBNetworkWrapper.SendData(msg);
    }
    /// <summary>
    /// Also empties the search box before querying the player-created tab.
    /// </summary>
    public void BtnPlayerGame()
    {
        mInput.value = string.Empty;
        mQueryId = -1;
        isInitPos = true;
        mNowTabType = GSProto.enChampionshipType.enChampionshipType_Customer;
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST;
        msg.csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS();
        msg.csQueryChampionshipList.iQueryTyep = (int)enChampionshipType.enChampionshipType_Customer;
        msg.csQueryChampionshipList.iReqPage = 0;
        msg.csQueryChampionshipList.iQueryID = -1;
        PBNetworkWrapper.SendData(msg);
    }
    public void Ask()
    {
        LMMonoSignleton<UIHelpSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_EXPLAINTITLE),
            LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_EXPLAINDES));
    }

    public void OnClose()
    {
        UIChampionshipSgl.PopHidden();
    }

    public void OnJoinMatchEvent(int iEventID, object args)
    {
        GetAndRefreshData();
    }
    /// <summary>
    /// A search for a room that does not exist clears the box and the filter. Every error code,
    /// this one included, then triggers a re-query.
    /// </summary>
    public void OnErrorCodeEvent(int iEventID, object args)
    {
        if (((EventArgs_ErrorCode)args).code == ErrorCode.en_ErrorCode_SearchChampionshipNotExist)
        {
            mInput.value = string.Empty;
            mQueryId = -1;
        }
        GetAndRefreshData();
    }

  

    /// <summary>
    /// Builds the list query from mNowTabType, mNowPage and mQueryId, so it repeats whatever view
    /// is current.
    /// </summary>
    public void GetAndRefreshData()
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CHAMPIONSHIP_QUERY_LIST;
        msg.csQueryChampionshipList = new CMD_CHAMPIONSHIP_QUERY_LIST_CS();
        msg.csQueryChampionshipList.iQueryTyep = (int)mNowTabType;
        msg.csQueryChampionshipList.iReqPage = mNowPage;
        msg.csQueryChampionshipList.iQueryID = mQueryId;
        PBNetworkWrapper.SendData(msg);
    }

    /// <summary>
    /// An empty box clears the filter to -1. Text that does not parse as an int, or a negative
    /// number such as "-5", shows an error tip and leaves the filter unchanged. A valid id restarts
    /// from page 0.
    /// </summary>
    public void Search()
    {
        int queryId;
        if (mInput.value.Equals(string.Empty))
        {
            queryId = -1;
        }
        else
        {
            if (!int.TryParse(mInput.value, out queryId) || queryId < 0)
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_INPUTROOMIDERROR));
                return;
            }
        }
        mQueryId = queryId;
        mNowPage = 0;
        isInitPos = true;
        GetAndRefreshData();
    }

    public void CreateChampionship()
    {
        LMMonoSignleton<UIChampionshipCreateSgl>.GetInstance().Open();
    }
}
