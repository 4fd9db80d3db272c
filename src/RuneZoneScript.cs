/*
 * Runs the rune screen, which has three tabs: install, bag and get. Clicking a tab only sends a
 * server request. The data that RuneZoneSgl.Open forwards reaches RefreshUI, which hides all three
 * sub-panels, marks the matching tab through Set and shows the one panel whose message type
 * matches. The red badges on the tabs are driven by two global events that Start subscribes and
 * OnDestroy removes, and Start also asks the server for the initial badge state. Closing resets
 * the install badge and pops the screen through RuneZoneSgl.
 */
using GSProto;
using UnityEngine;

public class RuneZoneScript : MonoBehaviour
{
    public RuneLotteryScript runelotteryScript;
    public RuneInstallScript runeInstallScript;
    public RuneBagScript runeBagScript;
    public UIButton mBtnInstall;
    public UILabel mLblInstall;
    public UIButton mBtnBag;
    public UILabel mLblBag;
    public UIButton mBtnGet;
    public UILabel mLblGet;
    public UISprite mInstallRed;
    public UISprite mBagRed;
    public UISprite mGetRed;
    /// <summary>
    /// The value passed to Set to choose which tab is drawn as selected.
    /// </summary>
    private enum TabType
    {
        Install,
        Bag,
        Get,
    }

    void OnDestroy()
    {
        // Unsubscribes only while the event manager still exists, so the handlers no longer fire
        // on this destroyed object.
        if (GlobalEventManager.GetInstanceWithoutCreate() != null)
        {
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINT, HandleRuneRedPoint);
            GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINTDETAIL, HandleRuneRedPointDetail);
        }
        runelotteryScript = null;
        runeInstallScript = null;
        runeBagScript = null;
        mBtnInstall = null;
        mLblInstall = null;
        mBtnBag = null;
        mLblBag = null;
        mBtnGet = null;
        mLblGet = null;
        mInstallRed = null;
        mBagRed = null;
        mGetRed = null;
    }

    void Start()
    {
        // Both handlers are subscribed before the badge request is sent, so the events that follow
        // from it have handlers.
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINT, HandleRuneRedPoint);
        GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_RUNE_REDPOINTDETAIL, HandleRuneRedPointDetail);
        GSProto.CSMessage req = new GSProto.CSMessage();
        req.iCmd = (int)GAMECMD.CMD_OPEN_RUNE_RED;
        PBNetworkWrapper.SendData(req, false);
    }

    public void Open(System.Object data)
    {
        RefreshUI(data);
    }

    public void RefreshUI(System.Object data = null)
    {
        // All three panels are hidden first, so at most one is visible afterwards. A null argument
        // (the default) or an unrecognised type leaves every panel hidden and only logs, and Set
        // is not called, so the tab visuals keep their last state.
        runelotteryScript.gameObject.SetActive(false);
        runeInstallScript.gameObject.SetActive(false);
        runeBagScript.gameObject.SetActive(false);
        if (data is CMD_OPEN_CHEST_DETAIL_SC)
        {
            CMD_OPEN_CHEST_DETAIL_SC chest = data as CMD_OPEN_CHEST_DETAIL_SC;
            Set(TabType.Get);
            runelotteryScript.gameObject.SetActive(true);
            runelotteryScript.RefreshUI(chest);
        } else if (data is CMD_REQ_RUNEPAGE_INFO_SC)
        {
            CMD_REQ_RUNEPAGE_INFO_SC binfo = data as CMD_REQ_RUNEPAGE_INFO_SC;
            Set(TabType.Install);
            runeInstallScript.gameObject.SetActive(true);
            runeInstallScript.RefreshUI(binfo);
        } else if (data is CMD_REQ_ITEMBAG_INFO_SC)
        {
            CMD_REQ_ITEMBAG_INFO_SC bag = data as CMD_REQ_ITEMBAG_INFO_SC;
            Set(TabType.Bag);
            runeBagScript.gameObject.SetActive(true);
            runeBagScript.Open(bag);
        } else
        {
            Debug.LogError("未能识别的类型");
        }
    }

    void Set(TabType t)
    {
        // Every tab is first reset to the unselected look: the anniu_4 sprite, an enabled collider
        // and the RGB 141,182,237 label color, scaled to 0–1.
        mBtnInstall.normalSprite = "anniu_4";
        mBtnInstall.GetComponent<BoxCollider>().enabled = true;
        mLblInstall.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);

        mBtnBag.normalSprite = "anniu_4";
        mBtnBag.GetComponent<BoxCollider>().enabled = true;
        mLblBag.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);

        mBtnGet.normalSprite = "anniu_4";
        mBtnGet.GetComponent<BoxCollider>().enabled = true;
        mLblGet.color = new Color(141 / 255f, 182 / 255f, 237 / 255f);


        // Only the chosen tab then gets the anniu_3 sprite, a 49,49,49 label and a disabled
        // collider, so the tab already showing can't be clicked again.
        switch (t)
        {
            case TabType.Bag:
                {
                    mBtnBag.normalSprite = "anniu_3";
                    mBtnBag.GetComponent<BoxCollider>().enabled = false;
                    mLblBag.color = new Color(49 / 255f, 49 / 255f, 49 / 255f);
                }
                break;
            case TabType.Get:
                {
                    mBtnGet.normalSprite = "anniu_3";
                    mBtnGet.GetComponent<BoxCollider>().enabled = false;
                    mLblGet.color = new Color(49 / 255f, 49 / 255f, 49 / 255f);
                }
                break;
            case TabType.Install:
                {
                    mBtnInstall.normalSprite = "anniu_3";
                    mBtnInstall.GetComponent<BoxCollider>().enabled = false;
                    mLblInstall.color = new Color(49 / 255f, 49 / 255f, 49 / 255f);
                }
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }

    public void OnClose()
    {
        // The install badge is cleared on the server and locally before popping. PopHidden
        // destroys the singleton only if the UI stack pop succeeds.
        GSProto.CSMessage req = new GSProto.CSMessage();
        req.iCmd = (int)GAMECMD.CMD_RESET_ANZHUANG_RED;
        PBNetworkWrapper.SendData(req, false);
        mInstallRed.gameObject.SetActive(false);
        RuneZoneSgl.PopHidden();
    }

    //点击了装配 就是请求Page信息
    public void OnInstall()
    {
        // Only requests page info. Unlike OnBag, OnGet and OnClose, it leaves the install badge as
        // it is.
        GSProto.CSMessage req = new GSProto.CSMessage();
        req.iCmd = (int)GAMECMD.CMD_REQ_RUNEPAGE_INFO;
        PBNetworkWrapper.SendData(req, false);
    }


    public void OnBag()
    {
        // Leaving for another tab resets the install badge first, then sends the separate bag
        // request.
        GSProto.CSMessage req = new GSProto.CSMessage();
        req.iCmd = (int)GAMECMD.CMD_RESET_ANZHUANG_RED;
        PBNetworkWrapper.SendData(req, false);
        mInstallRed.gameObject.SetActive(false);

        GSProto.CSMessage req1 = new GSProto.CSMessage();
        req1.iCmd = (int)GAMECMD.CMD_REQ_ITEMBAG_INFO;
        req1.csReqItemBagInfo = new GSProto.CMD_REQ_ITEMBAG_INFO_CS();
        req1.csReqItemBagInfo.iSource = 1; //0 是request item  1 是request rune
        PBNetworkWrapper.SendData(req1, false);
    }
    public void OnGet()
    {
        GSProto.CSMessage req = new GSProto.CSMessage();
        req.iCmd = (int)GAMECMD.CMD_RESET_ANZHUANG_RED;
        PBNetworkWrapper.SendData(req, false);
        mInstallRed.gameObject.SetActive(false);

        GSProto.CSMessage cmd_details = new GSProto.CSMessage();
        cmd_details.iCmd = (int)GAMECMD.CMD_OPEN_CHEST_DETAIL;
        PBNetworkWrapper.SendData(cmd_details, false);
    }

    /// <summary>
    /// Full refresh: each badge is shown exactly when its function id is in the list. For example,
    /// a list holding only AnZhuang shows the install badge and hides the bag and get badges.
    /// </summary>
    private void HandleRuneRedPoint(int iEventID, System.Object args)
    {
        EventArgs_RuneRedPoint data = (EventArgs_RuneRedPoint)args;
        mInstallRed.gameObject.SetActive(data.data.iFuncID.Contains((int)GSProto.enFuncType.en_FuncType_AnZhuang));
        mBagRed.gameObject.SetActive(data.data.iFuncID.Contains((int)GSProto.enFuncType.en_FuncType_BeiBao));
        mGetRed.gameObject.SetActive(data.data.iFuncID.Contains((int)GSProto.enFuncType.en_FuncType_HuoQu));
    }

    private void HandleRuneRedPointDetail(int iEventID, System.Object args)
    {
        EventArgs_RuneRedPointDetail data = (EventArgs_RuneRedPointDetail)args;
        // Single-badge update: only the badge named by funcId is set to data.b, and the others
        // keep their state. An unknown id only logs.
        GSProto.enFuncType FI = (GSProto.enFuncType)data.funcId;
        switch (FI)
        {
            case GSProto.enFuncType.en_FuncType_AnZhuang:
                mInstallRed.gameObject.SetActive(data.b);
                break;
            case GSProto.enFuncType.en_FuncType_BeiBao:
                mBagRed.gameObject.SetActive(data.b);
                break;
            case GSProto.enFuncType.en_FuncType_HuoQu:
                mGetRed.gameObject.SetActive(data.b);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }
}
