//////////////////////////////////////////////////////////////////
// Welfare系统逻辑控制和协议封装
//////////////////////////////////////////////////////////////////

using UnityEngine;
using System.Collections.Generic;
using GSProto;

//子系统
public class WelfareSystem : EntitySubSystem
{
    //登录领奖信息列表
    List<WelfareItemInfo> mLoginList = new List<WelfareItemInfo>();
    //福利活动信息列表
    List<WelfareItemInfo> mWelfareList = new List<WelfareItemInfo>();

    public WelfareSystem()
    {
    
    }

    //创建接口
    public override bool Create(Entity master, System.Object createCtx)
    {
        // Both lists are emptied so that data from a previous master is not kept until the next
        // query reply arrives.
        mMaster = master;
        mLoginList.Clear();
        mWelfareList.Clear();
        // The handler is removed before it is added, so calling Create again leaves one
        // registration instead of two.
        PBNetworkWrapper.RemoveRecvEvent("OnWelfareRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnWelfareRecvPackage;
        PBNetworkWrapper.AddRecvEvent("OnWelfareRecvPackage");
        PBNetworkWrapper.mRecvEvent += OnWelfareRecvPackage;
        //注册协议回掉
        return true;
    }

    //销毁资源
    public override void Release()
    {
        // Unregisters the same name and handler that Create registered, so replies are no longer
        // received.
        PBNetworkWrapper.RemoveRecvEvent("OnWelfareRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnWelfareRecvPackage;
        //注销协议回掉
    }

    //获得登录领奖列表
    public List<WelfareItemInfo> GetLoginList()
    {
        return mLoginList;
    }

    //获取福利列表
    public List<WelfareItemInfo> GetWelfareList()
    {
        return mWelfareList;
    }

    //判读是否有免费的领取
    public bool CanGetFree()
    {
        // Only the login-reward list is checked. Entries in the welfare list never make this
        // return true.
        for (int i = 0; i < mLoginList.Count; i++)
        {
            if (mLoginList[i].mState == GSProto.enActivityState.enActivityState_CanGet)
            {
                return true;
            }
        }
        return false;
    }
    
    //GS请求福利信息
    public void SendQueryActivityRequest()
    {
        // The value sent is the difference between the UTC and local conversions of the default
        // DateTime, in whole seconds.
        System.TimeZone localZone = System.TimeZone.CurrentTimeZone;
        System.DateTime dt = localZone.ToLocalTime(new System.DateTime());
        System.DateTime utcdt = localZone.ToUniversalTime(new System.DateTime());
        System.TimeSpan ts = utcdt - dt;

        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_QUERY_ACTIVITY;
        csMsg.queryActivity = new CMD_QUERY_ACTIVITY_CS();
        csMsg.queryActivity.iTimeZone = (int)ts.TotalSeconds;
        PBNetworkWrapper.SendData(csMsg);

        // The network tip shown here is hidden when OnWelfareRecvPackage gets the matching reply.
        if (UILogin.GetInstanceWithoutCreate() != null)
        {
            UILogin.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    //GS领取福利请求
    public void SendGetActivityRequest(int iID,int iWelFareIndex)
    {
        CSMessage csMsg = new CSMessage();
        csMsg.iCmd = (int)GAMECMD.CMD_GET_ACTIVITY;
        csMsg.getActivity = new CMD_GET_ACTIVITY_CS();
        csMsg.getActivity.iID = (int)iID;
        csMsg.getActivity.iWelFareIndex = (int)iWelFareIndex;
        PBNetworkWrapper.SendData(csMsg);

        if (UILogin.GetInstanceWithoutCreate() != null)
        {
            UILogin.GetInstanceWithoutCreate().ShowNetTips();
        }
    }

    /// <summary>
    /// Handles the query and claim replies from the shared receive event. Any other command is
    /// ignored.
    /// </summary>
    void OnWelfareRecvPackage(SCMessage msg)
    {
        if (msg.iCmd == (int)GAMECMD.CMD_QUERY_ACTIVITY)
        {
            if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scQueryActivity != null)
            {
                // The two lists are replaced wholesale, not merged. Login entries get tab 0 and
                // welfare entries get tab 1, and null entries are skipped.
                mLoginList.Clear();
                mWelfareList.Clear();
                List<ClientActivityInfo> tmpLoginList = msg.scQueryActivity.szLoginList;
                if (tmpLoginList != null)
                {
                    for (int i = 0; i < tmpLoginList.Count; i++)
                    {
                        ClientActivityInfo info = tmpLoginList[i];
                        if (info != null)
                        {
                            WelfareItemInfo welfareItemInfo = new WelfareItemInfo(info, (int)enWelfareTab.enWelfareTab_0);
                            mLoginList.Add(welfareItemInfo);
                        }
                    }
                }
                List<ClientActivityInfo> welfareList = msg.scQueryActivity.szWelfareList;
                if (welfareList != null)
                {
                    for (int i = 0; i < welfareList.Count; i++)
                    {
                        ClientActivityInfo info = welfareList[i];
                        if (info != null)
                        {
                            WelfareItemInfo welfareItemInfo = new WelfareItemInfo(info, (int)enWelfareTab.enWelfareTab_1);
                            mWelfareList.Add(welfareItemInfo);
                        }
                    }
                }
                // The open-welfare event is raised only after both lists are rebuilt, so listeners
                // read the new data.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_OPEN_WELFARE, null);
            }
        }
        else if (msg.iCmd == (int)GAMECMD.CMD_GET_ACTIVITY)
        {
            if (UILogin.GetInstanceWithoutCreate() != null)
            {
                UILogin.GetInstanceWithoutCreate().HiddenNetTips();
            }
            if (msg.scGetActivity != null)
            {
                // 0 is the only success code. Any other value just logs an error, and the tip was
                // already hidden above.
                if (msg.scGetActivity.iResult == 0)
                {
                    AccountAssets assets = msg.scGetActivity.updateAssets;
                    if (assets != null)
                    {
                        Actor pPlayerActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                        if (pPlayerActor != null)
                        {
                            TankSystem pTankSys = pPlayerActor.GetSubSystem<TankSystem>();
                            if (pTankSys != null)
                            {
                                // Updated account assets are pushed into the tank system before
                                // the claim event fires.
                                pTankSys.RefreshTankSystem(assets,false);
                            }
                        }
                    }
                    ClientActivityInfo activityInfo = msg.scGetActivity.activityInfo;
                    if (activityInfo != null)
                    {
                        EventArgs_Get_Welfare eventArgs;
                        eventArgs = new EventArgs_Get_Welfare();
                        eventArgs.mActivityInfo = activityInfo;
                        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_GET_WELFARE, eventArgs);
                    }
                    // Queries again after every successful claim, so both lists pick up the new
                    // states. This also raises the open-welfare event a second time.
                    SendQueryActivityRequest();
                }
                else
                {
                    Debug.LogError("CMD_GET_ACTIVITY|Error!!!!");
                }
            }
        }
    }
}
