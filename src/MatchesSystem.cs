/*
 * Sends the player-suggestion request (11001) and the watch-player request (11002) to the server,
 * and passes the 11001 reply to UIMatchSgl. Create subscribes OnMatchesSysRecvPackage to the
 * shared PBNetworkWrapper receive event, and Release unsubscribes it, so an instance keeps
 * receiving messages until it is released. Replies to 11002 are not handled here.
 */
using UnityEngine;
/// <summary>
/// 匹配系统
/// </summary>
public class MatchesSystem : EntitySubSystem
{
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
     
        // Unsubscribing first means a repeated Create leaves only one delegate subscription, and
        // removing a delegate that is not subscribed does nothing in C#.
        PBNetworkWrapper.RemoveRecvEvent("OnMatchesSysRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnMatchesSysRecvPackage;

        PBNetworkWrapper.AddRecvEvent("OnMatchesSysRecvPackage");
        PBNetworkWrapper.mRecvEvent += OnMatchesSysRecvPackage;

        return true;
    }
	
	public override void Release()
    {
        PBNetworkWrapper.RemoveRecvEvent("OnMatchesSysRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnMatchesSysRecvPackage;
    }

    /// <summary>
    /// 发送玩家推荐
    /// </summary>
    public void SendSuggestPlayerReq(GSProto.enSuggest suggest)
    {
        var res = new GSProto.CSMessage();
     

        res.iCmd = 11001;
        res.csSuggestPlayer = new GSProto.CMD_SUGGEST_PLAYER_CS();

        res.csSuggestPlayer.iSuggestType = (int)suggest;

        PBNetworkWrapper.SendData(res, false);
    }

    /// <summary>
    /// 请求关注玩家
    /// </summary>
    public void SendWatchPlayerReq(string strUUID)
    {
        var res = new GSProto.CSMessage();

        res.iCmd = 11002;
        res.csWatchPlayer = new GSProto.CMD_WATCH_PLAYER_CS();

        res.csWatchPlayer.strTargetUUID = strUUID;

        PBNetworkWrapper.SendData(res, false);
    }

    void OnMatchesSysRecvPackage(GSProto.SCMessage msg)
    {
        if (msg.iCmd == 11001)
        {           
            // UINetTipsSgl is hidden on every 11001 reply, including one with no payload.
            UINetTipsSgl.Hidden();
            if (msg.scSuggestPlayer != null)
            {
                LMMonoSignleton<UIMatchSgl>.GetInstance().UpdateUI(msg.scSuggestPlayer);
            }
            else
            {
                UnityEngine.Debug.Log("CMD_SUGGEST_PLAYER is error!!!");
            }
        }
    }
}
