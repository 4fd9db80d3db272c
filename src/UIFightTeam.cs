/*
 * Drives a team screen with two tabs: a paged list of teams, which can also show search results,
 * and a form for founding a new team. Requests go out through the actor's FightTeamSystem, and
 * replies come back as global events. A list reply is stored in mTeamInfo and drawn by SetDisPlay,
 * while a search reply overwrites that stored list in place. The grid reads each row from
 * mTeamInfo.szTeamList through HandleSetCell, and row clicks read the same list by index, so the
 * list and the grid count must stay in step. Open wires every handler and must run before the tabs
 * or the grid raise events.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class UIFightTeam : MonoBehaviour
{
    public LMGridScript mGrid;
    public GameObject mListObj;
    public GameObject mCreatObj;
    public UIInput mFightTeamName;
    public UIHeadPortrait mFightTeamFlag;
    public UIInput mFightTeamDeclaration;
    public UILabel mLabelCreatMoney;
    public UITabList mTabList;
    public UILabel mLabelNoTeamDes;
    public UIInput mSearchFightTeamName;
    public UILabel mPageShow;
    public GameObject mPageObj;

    /// <summary>
    /// Limits passed to SubInputString for the team name and search text (12) and the declaration
    /// (30). They are public, so the values set on the component are the ones used.
    /// </summary>
    public int iMaxNameCount = 12;
    public int iMaxDeclarationCount = 30;

    /// <summary>
    /// Starts true and is set back to true on every tab switch. HandleSetCell clears it once the
    /// last row has been set, so rows redrawn later, such as recycled cells while scrolling, do not
    /// fade in again.
    /// </summary>
    private bool IsListTween = true;
    /// <summary>
    /// The flag chosen for a new team. It starts at 1, is changed only by the flag picker callback,
    /// and is sent as is in the create request.
    /// </summary>
    private int mFightTeamFlagID = 1;
    /// <summary>
    /// The selected tab. It survives between calls to Open, so a reopened screen returns to the
    /// last tab. HandleTabEvent casts the tab index straight to this enum.
    /// </summary>
    private enFightTeamTapType mEnType;
    /// <summary>
    /// The last list reply. It stays null until the first EVENT_UI_REFRESH_FIGHTTEAMLIST arrives. A
    /// search reply replaces the contents of its szTeamList.
    /// </summary>
    private CMD_GET_TEAMLIST_SC mTeamInfo;
    /// <summary>
    /// Taken from the reply's iPageIndex in SetDisPlay, not when a request is sent, so the paging
    /// buttons always step from the page the server last confirmed.
    /// </summary>
    private int iCurrentPage = 1;

    /// <summary>
    /// Subscribes to events and hooks the grid before any request is sent, so a list reply that
    /// arrives quickly still finds its handlers; each is removed first, as the singleton reopens
    /// this same screen. Opening on the list tab asks for the page that was last shown.
    /// </summary>
    public void Open()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAMLIST, HandleRefreshFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_SEND_REFRESH_FIGHTTEAMLIST, HandleSendRefreshFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_SEARCH_FIGHTTEAM, HandleSearchFightTeamEvent);
        mTabList.onTabDelegate -= HandleTabEvent;
        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid.onCellPressStart -= HandlePressStart;
        mGrid.onCellPressEnd -= HandlePressEnd;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAMLIST, HandleRefreshFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_SEND_REFRESH_FIGHTTEAMLIST, HandleSendRefreshFightTeamEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_SEARCH_FIGHTTEAM, HandleSearchFightTeamEvent);
        mTabList.onTabDelegate += HandleTabEvent;
        mGrid.onSetCell += HandleSetCell;
        mGrid.onCellClick += HandleCellClick;
        mGrid.onCellPressStart += HandlePressStart;
        mGrid.onCellPressEnd += HandlePressEnd;
        // The tab index becomes an enFightTeamTapType in HandleTabEvent, so these entries must
        // stay in the same order as the enum values.
        int[] table = new int[2] { (int)enLanguage.KEY_FIGHTTEAM_All, (int)enLanguage.KEY_FIGHTTEAM_CREAT };
        mTabList.SetTabList(table);
        mTabList.SetDisplay((int)mEnType);
        if (mEnType == enFightTeamTapType.enFightTeamTapType_Create)
        {
            SetDisPlay();
        }
        else
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }
            FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
            if (sys == null)
            {
                Debug.Log("fightTeamSys is null");
                return;
            }
            // Uses iCurrentPage without resetting it, unlike HandleTabEvent, so a reopened list
            // shows the page it was on.
            sys.SendQueryFightTeamInfoRequest(iCurrentPage);
        }
    }
    public void SetDisPlay()
    {
        // Within this class, the list branch runs only from HandleRefreshFightTeamEvent after
        // mTeamInfo has been set. Open and HandleTabEvent call this method only for the create
        // tab.
        if (mEnType == enFightTeamTapType.enFightTeamTapType_Create)
        {
            mListObj.SetActive(false);
            mCreatObj.SetActive(true);
            // The label shows the same global value that OnCreatFightTeamClick parses as the gold
            // cost.
            mLabelCreatMoney.text = LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_FIGHTTEAM_NEEDGOLD);
            //设置图标
            TeamFlagItem teamflag = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mFightTeamFlagID);
            if (teamflag != null)
            {
                mFightTeamFlag.SetDisplay(teamflag.mIcon);
            }
        }
        else
        {
            mListObj.SetActive(true);
            mCreatObj.SetActive(false);
            // Sets the grid count before the page fields, so HandleSetCell can index szTeamList
            // for every row the grid asks for.
            mGrid.SetCount(mTeamInfo.szTeamList.Count);

            //设置页数
            mPageShow.text = mTeamInfo.iPageIndex + "/" + mTeamInfo.iTotalPageNum;
            iCurrentPage = mTeamInfo.iPageIndex;

            //显示无数据提示
            if (mTeamInfo.szTeamList.Count == 0)
            {
                mLabelNoTeamDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NOTEAMDES);
                mLabelNoTeamDes.gameObject.SetActive(true);
            }
            else
            {
                mLabelNoTeamDes.gameObject.SetActive(false);
            }
            //页数显示
            if (mTeamInfo.iTotalPageNum > 1)
            {
                mPageObj.SetActive(true);
            }
            else
            {
                mPageObj.SetActive(false);
            }
        }
      
    }
    //上一页
    public void OnPageLeft()
    {
        // Falls back to page 1, so pressing left on page 1 asks for page 1 again. For example,
        // iCurrentPage 3 gives a request for page 2.
        int iPageNum = 1;
        if (iCurrentPage > 1)
        {
            iPageNum = iCurrentPage - 1;
        }
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        sys.SendQueryFightTeamInfoRequest(iPageNum);
    }
    //下一页
    public void OnPageRight()
    {
        int iPageNum = 1;
        // Does nothing until a list reply has arrived. The request is clamped to the last page:
        // with 5 pages, page 3 asks for 4, and page 5 asks for 5 again.
        if (mTeamInfo != null)
        {
            if(iCurrentPage < mTeamInfo.iTotalPageNum)
            {
                iPageNum = iCurrentPage + 1;
            }
            else
            {
                iPageNum = mTeamInfo.iTotalPageNum;
            }
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }
            FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
            if (sys == null)
            {
                Debug.Log("fightTeamSys is null");
                return;
            }
            sys.SendQueryFightTeamInfoRequest(iPageNum);
        }      
    }
    //输入军团名称完成后处理
    public void OnSubmitName()
    {
        string strName = mFightTeamName.value;
        // If the result contains a reserved word, the method warns and returns before writing
        // back, so the field keeps the text as typed. Otherwise, including a null result, that
        // result replaces the field's value.
        strName = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strName, iMaxNameCount);

        if(strName != null)
        {
            //军团名称是否是敏感字符
            bool bIsNickInvalid = LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strName);
            if(bIsNickInvalid == true)
            {
                string strInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DESSAVE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strInfo, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        mFightTeamName.value = strName;
    }
    //输入军团宣言完成后处理
    public void OnSubmitDeclaration()
    {
        string strName = mFightTeamDeclaration.value;
        // Same handling as OnSubmitName, but for the declaration, with iMaxDeclarationCount as the
        // limit.
        strName = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strName, iMaxDeclarationCount);

        if (strName != null)
        {
            //军团宣言是否是敏感字符
            bool bIsNickInvalid = LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strName);
            if (bIsNickInvalid == true)
            {
                string strInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DESSAVE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strInfo, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        mFightTeamDeclaration.value = strName;
    }
    //输入军团搜索名称完成后处理
    public void OnSubmitSearch()
    {
        string strName = mSearchFightTeamName.value;
        // Same handling as OnSubmitName, for the search field.
        strName = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strName, iMaxNameCount);

        if (strName != null)
        {
            //搜索名称是否是敏感字符
            bool bIsNickInvalid = LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strName);
            if (bIsNickInvalid == true)
            {
                string strInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DESSAVE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strInfo, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        mSearchFightTeamName.value = strName;
    }
    //搜索军团
    public void OnFightTeamSearchClick()
    {
        string strNick = mSearchFightTeamName.value;
        // Repeats the OnSubmitSearch check, so a search is checked even when the input was never
        // submitted.
        strNick = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strNick, iMaxNameCount);

        if (strNick != null)
        {
            //搜索名称是否是敏感字符
            bool bIsNickInvalid = LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strNick);
            if (bIsNickInvalid == true)
            {
                string strNickInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_PLAYERSHARE_DESSAVE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strNickInfo, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        mSearchFightTeamName.value = strNick;

        //如果输入的为空提示
        string strGoalNick = mSearchFightTeamName.value;
        if(strGoalNick == null || strGoalNick.Length == 0)
        {
            string strNoNickInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTNAMENONULLTIPS);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strNoNickInfo, null, 3.0f, TipsType.Warn);
            return;
        }
            
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        sys.SendFightTeamSearchRequest(mSearchFightTeamName.value);
    }
    //更改军团旗帜
    public void OnChangeTeamFlagClick()
    {
        // The picker gets the current flag and calls HandleFightTeamFlagEvent with the chosen one.
        LMMonoSignleton<UIFightTeamFlagSgl>.GetInstance().Open(mFightTeamFlagID, HandleFightTeamFlagEvent);
    }
    public void HandleFightTeamFlagEvent(int iFlagID)
    {
        // If the factory has no item for the id, the stored id still changes but the shown icon
        // stays as it was.
        mFightTeamFlagID = iFlagID;
        //设置图标
        TeamFlagItem teamflag = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(mFightTeamFlagID);
        if (teamflag != null)
        {
            mFightTeamFlag.SetDisplay(teamflag.mIcon);
        }
    }
    //创建军团
    public void OnCreatFightTeamClick()
    {
        //玩家军团名称是否含有敏感字符
        string strName = mFightTeamName.value;
        // The checks run in a fixed order: name words, declaration words, empty name, actor and
        // system, and finally gold. The first failure shows its own tip and no request is sent.
        strName = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strName, iMaxNameCount);

        if (strName != null)
        {
            //玩家军团名字是否是敏感字符
            bool bIsNameInvalid = LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strName);
            if (bIsNameInvalid == true)
            {
                string strNameInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NAMEERROR_CREATE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strNameInfo, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        mFightTeamName.value = strName;

        //玩家军团宣言是否含有敏感字符
        string strDeclaration = mFightTeamDeclaration.value;
        strDeclaration = LMMonoSignleton<GameTool>.GetInstance().SubInputString(strDeclaration, iMaxDeclarationCount);

        if (strDeclaration != null)
        {
            //玩家军团宣言是否是敏感字符
            bool bIsDeclarationInvalid = LMMonoSignleton<ReservedWordsManager>.GetInstance().HasKey(strDeclaration);
            if (bIsDeclarationInvalid == true)
            {
                string strDeclarationInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_DECLARATIONERROR_CREATE);
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strDeclarationInfo, null, 3.0f, TipsType.Warn);
                return;
            }
        }
        mFightTeamDeclaration.value = strDeclaration;

        // Reads the stored name back after the write-back, so the name sent is the processed one.
        strName = mFightTeamName.value;
        if (strName == null || strName.Length == 0)
        {
            string strNoNameInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_INPUTNAMENONULLTIPS);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strNoNameInfo, null, 3.0f, TipsType.Warn);
            return;
        }

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
       
        // The cost is the global string parsed as an integer. If CheckMoney fails, only a tip is
        // shown.
        int iValue = int.Parse(LMMonoSignleton<GameManager>.GetInstance().GetGlobalstrByKey(enGlobal.KEY_FIGHTTEAM_NEEDGOLD));
        if (LMMonoSignleton<GameManager>.GetInstance().CheckMoney(enMonetaryUnitType.enMonetaryUnitType_Gold, iValue) == false)
        {
            string strNoNickInfo = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(strNoNickInfo, null, 3.0f, TipsType.Warn);
        }
        else
        {
            // This screen has no join type or cup choice: the team is open to all, with no cup minimum.
            sys.SendCreateFightTeamRequest(strName, mFightTeamFlagID, strDeclaration, GSProto.em_team_type.em_team_type_open, 0);
        }
       
    }

    public void OnDestroy()
    {
        // Uses GetInstanceWithoutCreate, so tearing down this screen never creates the event
        // manager just to unsubscribe from it.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_REFRESH_FIGHTTEAMLIST, HandleRefreshFightTeamEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_SEND_REFRESH_FIGHTTEAMLIST, HandleSendRefreshFightTeamEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_SEARCH_FIGHTTEAM, HandleSearchFightTeamEvent);
        }

        mGrid.onSetCell -= HandleSetCell;
        mGrid.onCellClick -= HandleCellClick;
        mGrid = null;

        mListObj = null;
        mCreatObj = null;
        mFightTeamName = null;
        mFightTeamFlag = null;
        mFightTeamDeclaration = null;
        mTabList.onTabDelegate -= HandleTabEvent;
        mTabList = null;
        mLabelCreatMoney = null;

        mTeamInfo = null;

        mSearchFightTeamName = null;
        mPageShow = null;
        mPageObj = null;
        mLabelNoTeamDes = null;
    }

    void HandleTabEvent(int index)
    {
        // Switching to the list tab always asks for page 1. The list itself is shown only when the
        // reply event reaches SetDisPlay.
        mEnType = (enFightTeamTapType)index;     
        if (mEnType == enFightTeamTapType.enFightTeamTapType_Create)
        {
            SetDisPlay();
        }
        else
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor == null)
            {
                Debug.Log("actor is null");
                return;
            }
            FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
            if (sys == null)
            {
                Debug.Log("fightTeamSys is null");
                return;
            }
            iCurrentPage = 1;
            sys.SendQueryFightTeamInfoRequest(iCurrentPage);
        }
        IsListTween = true;
    }

    void HandleRefreshFightTeamEvent(int iEventID, object args)
    {
        // The cast expects EventArgs_FightTeamListInfo. Its data becomes the new mTeamInfo,
        // replacing any search results.
        EventArgs_FightTeamListInfo mArgs = (EventArgs_FightTeamListInfo)args;
        mTeamInfo = mArgs.data;
        SetDisPlay();
    }

    void HandleSendRefreshFightTeamEvent(int iEventID, object args)
    {
        // Asks again for the page last confirmed, so another part of the game can refresh this
        // list without knowing the page.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem sys = actor.GetSubSystem<FightTeamSystem>();
        if (sys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        sys.SendQueryFightTeamInfoRequest(iCurrentPage);
    }
    void HandleSearchFightTeamEvent(int iEventID, object args)
    {
        // Forces the list tab into view. With no results, only a tip is shown and the list and
        // grid keep their previous rows.
        EventArgs_FightTeamSearch mArgs = (EventArgs_FightTeamSearch)args;
        mListObj.SetActive(true);
        mCreatObj.SetActive(false);
        if (mArgs.data.Count == 0)
        {
            string str = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_NOSEARCHTIP);
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(str, null, 3.0f, TipsType.Warn);
        }
        else
        {
            // Clears the stored page list and fills it with the results, so HandleSetCell and
            // HandleCellClick read the search results. A null first entry leaves the list empty
            // with a grid count of 0. The page label is left unchanged.
            mTeamInfo.szTeamList.Clear();
            if(mArgs.data[0] == null)
            {
                mGrid.SetCount(0);
            }
            else
            {
                mTeamInfo.szTeamList.AddRange(mArgs.data);
                mGrid.SetCount(mArgs.data.Count);
            }
           
            mPageObj.SetActive(false);
        }

    }
   
    void HandleSetCell(LMBaseCellScript cell)
    {
        // Flattens the cell position to a list index. For example, with mCacheCol 3, row 2 and col
        // 1 give index 7.
        int idx = cell.mRow * mGrid.mCacheCol + cell.mCol;

        UIFightTeamItem item = cell.GetComponent<UIFightTeamItem>();
        if (item != null)
        {
            item.SetDisPlay(mTeamInfo.szTeamList[idx], idx);
            if(IsListTween == true)
            {
                var widget = item.GetComponent<UIWidget>();
                // Adds UIWidget and TweenAlpha when missing, so any cell prefab can fade. Alpha
                // starts at 0 before the tween plays.
                if (widget == null) widget = item.gameObject.AddComponent<UIWidget>();
                widget.alpha = 0f;

                TweenAlpha z = item.GetComponent<TweenAlpha>();
                if (z == null) z = item.gameObject.AddComponent<TweenAlpha>();
                z.from = 0f;
                z.to = 1f;
                z.duration = 0.2f;
                // Staggers the rows. For example, index 4 starts after 0.1 + 4 × 0.05 = 0.3
                // seconds and fades over 0.2 seconds.
                z.delay = 0.1f + (float)idx * 0.05f;
                z.PlayForward();

            }
            // The fade stops only when the last index is set. If that row is never built, later
            // redraws keep fading.
            if(idx == mTeamInfo.szTeamList.Count - 1)
            {
                IsListTween = false;
            }
        }
    }
    void HandleCellClick(int row, int col, GameObject obj)
    {
        LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect(enSound.KEY_UI_CLICK, null);
        // Computes the same flattened index as HandleSetCell. Every grid cell is cast to
        // UIFightTeamItem to clear its highlight before the team's detail opens.
        int i = row * mGrid.mCacheCol + col;
        List<LMBaseCellScript> lst = mGrid.GetListData();
        if (lst != null)
        {
            for (int idx = 0; idx < lst.Count; idx++)
            {
                UIFightTeamItem item = (UIFightTeamItem)lst[idx];
                if (item != null)
                {
                    item.SetSelect(false);
                }
            }
        }

        LMMonoSignleton<UIFightTeamDetailSgl>.GetInstance().Open(mTeamInfo.szTeamList[i].strTeamUUID, false, enTypeFightTeamDetail.enTypeFightTeamDetail_Info);
    }
    void HandlePressStart(GameObject obj)
    {
        // Highlights the pressed row, and HandlePressEnd clears every row, so at most one
        // highlight is shown between press and release.
        UIFightTeamItem item = obj.GetComponent<UIFightTeamItem>();
        if (item != null)
        {
            item.SetSelect(true);
        }
    }
    void HandlePressEnd(int row, int col, GameObject obj)
    {
        int i = row * mGrid.mCacheCol + col;
        List<LMBaseCellScript> lst = mGrid.GetListData();
        if (lst != null)
        {
            for (int idx = 0; idx < lst.Count; idx++)
            {
                UIFightTeamItem item = (UIFightTeamItem)lst[idx];
                if (item != null)
                {
                    item.SetSelect(false);
                }
            }
        }
    }

    public void OnCloseEvent()
    {
        // Closing goes through the screen's singleton, which hides this screen.
        UIFightTeamSgl.PopHidden();
    }
}
