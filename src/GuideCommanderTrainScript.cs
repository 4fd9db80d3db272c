/*
 * Drives the commander training guide panel. The fight button sends a create-room request for a
 * training room. When the global create-room event reports success for a normal room, the handler
 * follows up with a room-start request flagged as a guide battle. Closing pops the panel through
 * its singleton, and skipping first removes the commander guide and then closes.
 */
using UnityEngine;
/// <summary>
/// 引导_指挥官赛段
/// </summary>
public class GuideCommanderTrainScript : MonoBehaviour
{
    void Awake()
    {
        // Removing the handler first keeps it from being registered twice if it is already
        // subscribed.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent); 

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
    }
    //更新界面
    public void SetDisplay()
    {
       
    }
    //开始战斗
    public void OnFightClick()
    {
        GSProto.CSMessage mCSMES = new GSProto.CSMessage();
        mCSMES.iCmd = (int)GSProto.GAMECMD.CMD_CREATE_ROOM;
        mCSMES.createRoom = new GSProto.CMD_CREATE_ROOM_CS();

        // The rule number 10 is sent together with the training second type, so the server treats
        // the room as a training room.
        mCSMES.createRoom.iRule = 10;//规则
        mCSMES.createRoom.iGameSecondType = (int)GSProto.GameSecondType.GameSecondType_Training;
        mCSMES.createRoom.iRoomType = (int)GSProto.RoomType.en_Room_Normal;
        mCSMES.createRoom.iGameThirdType = (int)GSProto.RoomGameMode.enRoomGameMode_Common;

        PBNetworkWrapper.SendData(mCSMES, false);
    }

    //创建房间回调
    void HandleCreateRoomEvent(int iEventID, object args)
    {
        EventArgs_RoomInfo mRoomInfo = (EventArgs_RoomInfo)args;
        // Only a successful result for a normal room triggers the start request; other room types
        // reaching this global event are ignored.
        if (mRoomInfo.mCreateRoomSC.iResult == (int)GSProto.ErrorCode.enErrorCode_Success &&
            mRoomInfo.mCreateRoomSC.iRoomType == (int)GSProto.RoomType.en_Room_Normal)
        {
            GSProto.CSMessage mCSMES = new GSProto.CSMessage();
            mCSMES.iCmd = (int)GSProto.GAMECMD.CMD_ROOM_START;
            mCSMES.startRoom = new GSProto.CMD_ROOM_START_CS();
            mCSMES.startRoom.bGuideBattle = true;
            PBNetworkWrapper.SendData(mCSMES, false);
        }
    }

    public void OnCloseClick()
    {
        GuideCommanderTrainSgl.PopHidden();
    }

    public void OnSkipClick()
    {
        LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleCommander, true);
        OnCloseClick();
    }


    void OnDestroy()
    {
        // The manager is looked up without creating it, so teardown does not spawn a new manager
        // when none is alive.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
        }
    }
}
