/*
 * Runs the create-room screen. SetDisplay fills the localized texts, resets both switches and the
 * rule selector, and subscribes to the create-room event, unsubscribing first so the handler is
 * registered once. OnCreateBattleEvent sends a create-room request built from the switches, rule
 * index and map id. When the reply event carries a create result, the screen pops itself and
 * raises the on-battle event with the same arguments. OnBackEvent and OnDestroy remove the
 * subscription.
 */
using System;
using System.Collections;
using GSProto;
using FenbeNex;
using UnityEngine;

public class UICreateBattle : MonoBehaviour
{
    public UISwitchBtn mSwitchBtn0;
    public UISwitchBtn mSwitchBtn1;
    public UITypeSwitch mTypeSwitch;
    public UILabel mTitle;
    public UILabel mBattleEnterBtnDes;
    public UILabel mErrorMsg;
    public UITextureInfo mbkg;

	void Start()
	{
		UILoginGuideSgl.Hidden(); 
	}

	void OnDestroy()
	{
		// The manager may already be gone during teardown, so the unsubscribe only runs when an
		// instance exists.
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, HandleCreateRoomEvent);
		}
		mSwitchBtn0 = null;
		mSwitchBtn1 = null;
		mTypeSwitch = null;
		mTitle = null;
		mBattleEnterBtnDes = null;
		mErrorMsg = null;

	}

    public void SetDisplay()
    {
        mbkg.SetDisplay("bj_1", false);
        // Unsubscribing before subscribing keeps a single registration when SetDisplay runs again
        // on the reused prefab.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, this.HandleCreateRoomEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, this.HandleCreateRoomEvent);
        mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_TITLE);
        mBattleEnterBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_ENTERBATTLE);
        mSwitchBtn0.SetDesplay(false, LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_SWITCH_0));
        mSwitchBtn1.SetDesplay(false, LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEBATTLE_SWITCH_1));
        mTypeSwitch.SetDisplay(2);
		
        gameObject.SetActive(true);
    }
	

    private void HandleCreateRoomEvent(int iEventID, System.Object args)
    {
		
        // Direct cast: args of any other type throw here.
        EventArgs_RoomInfo a = (EventArgs_RoomInfo)args;
		
        GSProto.CMD_CREATE_ROOM_SC Sc = a.mCreateRoomSC;
        // A null create result leaves the screen open and raises nothing.
        if (Sc != null)
        {
            // The screen is popped before the on-battle event goes out with the same event args.
            UICreateBattleSgl.PopHidden();
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_ONBATTLE, a);
        }
    }

    private IEnumerator WaitForSecond(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        mErrorMsg.gameObject.SetActive(false);
    }

    public void OnCreateBattleEvent()
    {
        bool bRequirePassWD = mSwitchBtn0.IsOpen();
        bool bAllowJoinAfterBegin = mSwitchBtn1.IsOpen();
        int iSelectIndex = mTypeSwitch.GetSelectIndex();
        int mapid = mTypeSwitch.GetMapId();

        GSProto.CSMessage tAgentSC = new GSProto.CSMessage();
        tAgentSC.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        tAgentSC.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
        tAgentSC.createRoom.iMap = mapid;
        tAgentSC.createRoom.bRequirePassWD = bRequirePassWD;
        tAgentSC.createRoom.bAllowJoinAfterBegin = bAllowJoinAfterBegin;
        tAgentSC.createRoom.iRule = iSelectIndex;
        // Rooms made here are always invite rooms; the rule is the selector's index.
        tAgentSC.createRoom.iRoomType = (int)RoomType.ROOMTYPE_INVITE;
        // The password is set only when the password switch is on; otherwise the field keeps its
        // default.
        if (bRequirePassWD)
        {
			tAgentSC.createRoom.iPasswd = mSwitchBtn0.GetPasswd();
        }
        PBNetworkWrapper.SendData(tAgentSC);
    }


    public void OnBackEvent()
    {
        // Unsubscribes before popping, so a create reply that arrives later is not handled by this
        // screen.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_CREATE_ROOM, this.HandleCreateRoomEvent);
        UICreateBattleSgl.PopHidden();
    }
}
