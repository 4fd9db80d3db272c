/*
 * Drives a paged onboarding panel and the buttons placed on its pages. SetDisplay shows exactly
 * one page through DoStep; pages 0 and 7 play a guide voice line and lock clicks, and every other
 * page unlocks them at once. Only page 0 is unlocked again when its voice ends. Most fight buttons
 * send a create-room request of the guide match type that differs in rule or second mode, then
 * record the matching guide as opened in GameManager. The left and right buttons send the skip
 * choice to the server.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class UILoginGuide : MonoBehaviour 
{
    public GameObject[] mGameGuideObjs;		// 有多少页的引导界面
    public GameObject mStartStepClose;
    private bool isClick;
    private int mIstep;

	/// <summary>
	/// Stores the step so the delayed PlayAudioFinish knows which page started the voice; a step
	/// outside the array hides every page.
	/// </summary>
	public void SetDisplay(int iStep)
    {
        mIstep = iStep;
        DoStep(iStep);
        if(0==iStep)
        {
            // Guide sound entry 11 gives both the voice id and its length, and that length
            // schedules PlayAudioFinish, so the close control stays hidden and clicks locked until
            // the voice ends.
            GuideSoundItem item = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(11);  
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)item.mAudioID);
            Invoke("PlayAudioFinish", item.mAudioTime);
            mStartStepClose.SetActive(false);
            isClick = false;
        }
        else if(7==iStep)
        {
            // Step 7 plays entry 6 the same way, but PlayAudioFinish acts only on step 0, so here
            // the close control and the click lock keep these values until another SetDisplay
            // call.
            GuideSoundItem item = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(6);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)item.mAudioID);
            Invoke("PlayAudioFinish", item.mAudioTime);
            mStartStepClose.SetActive(false);
            isClick = false;
        }
        else
        {
            isClick = true;
        }
    }

    /// <summary>
    /// Activates only the page whose index equals iStep and deactivates the rest, so page numbers
    /// follow the array order set in the Inspector.
    /// </summary>
    private void DoStep(int iStep)
    {
        for(int i=0; i<mGameGuideObjs.Length; ++i)
        {
            if(i==iStep)
            {
                mGameGuideObjs[i].SetActive(true);
            }
            else
            {
                mGameGuideObjs[i].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Ignored while clicks are locked; once unlocked it always jumps to page 1 without going
    /// through SetDisplay, so mIstep and the lock keep their old values.
    /// </summary>
    public void OnStartGuideClick()
    {
        if (isClick)
        {
            DoStep(1);
        }
    }

    /// <summary>
    /// Checks mIstep because a later SetDisplay may change the step before this delayed call
    /// arrives.
    /// </summary>
    public void PlayAudioFinish()
    {
        if (0 == mIstep)
        {
            mStartStepClose.SetActive(true);
            isClick = true;
        }
    }

    public void OnStartFightClick()
    {

    }

    /// <summary>
    /// Records the first-fight guide as opened right after sending, without waiting for any reply.
    /// </summary>
    public void OnMiscFightClick()
    {
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        msg.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
        msg.createRoom.iGameSecondType = (int)GameSecondType.GameSecondType_Normal;			// 第二种游戏模式	 1:一击毙命 0:正常 com.proto.game.EGameSecondType
        msg.createRoom.iRule = (int)RoomGameRule.enRoomGameRule_Single;									// 游戏的战斗模式com.proto.game.EGameRule
        msg.createRoom.iRoomType =(int)enMatchType.enMatchType_Guide;								//com.proto.game.EMatchType 比赛类型 1, 比赛 2 引导 3 挑战 4排位赛(头奖赛，派对赛) 5匹配十连战
        PBNetworkWrapper.SendData(msg, false);
        LMMonoSignleton<GameManager>.GetInstance().SetGuideOpen(enGuideOpen.enGuideOpen_Type_FirstFight);
    }

    /// <summary>
    /// Same request with the team rule; opens the team guide panel and records no guide flag.
    /// </summary>
    public void OnTeamFightFightClick()
    {
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        msg.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
        msg.createRoom.iGameSecondType = (int)GameSecondType.GameSecondType_Normal;			// 第二种游戏模式	 1:一击毙命 0:正常 com.proto.game.EGameSecondType
        msg.createRoom.iRule = (int)RoomGameRule.enRoomGameRule_Team;									// 游戏的战斗模式com.proto.game.EGameRule
        msg.createRoom.iRoomType = (int)enMatchType.enMatchType_Guide;  							//com.proto.game.EMatchType 比赛类型 1, 比赛 2 引导 3 挑战 4排位赛(头奖赛，派对赛) 5匹配十连战
        PBNetworkWrapper.SendData(msg, false);
        LMMonoSignleton<UITeamGuideSgl>.GetInstance().Open();
    }

    /// <summary>
    /// Differs from the first fight only in the killing-down second type; the guide flag is set
    /// only when not already set.
    /// </summary>
    public void OnOneHitFightFightClick()
    {
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        msg.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
        msg.createRoom.iGameSecondType = (int)GameSecondType.GameSecondType_KillingDown;			// 第二种游戏模式	 1:一击毙命 0:正常 com.proto.game.EGameSecondType
        msg.createRoom.iRule = (int)RoomGameRule.enRoomGameRule_Single;									// 游戏的战斗模式com.proto.game.EGameRule
        msg.createRoom.iRoomType = (int)enMatchType.enMatchType_Guide;  							//com.proto.game.EMatchType 比赛类型 1, 比赛 2 引导 3 挑战 4排位赛(头奖赛，派对赛) 5匹配十连战
        PBNetworkWrapper.SendData(msg, false);

        if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_OneHitFight))
        {
            LMMonoSignleton<GameManager>.GetInstance().SetGuideOpen(enGuideOpen.enGuideOpen_Type_OneHitFight);
        }
    }

    /// <summary>
    /// Sends nothing itself; opens the battle creation panel and records its guide flag once.
    /// </summary>
    public void OnCoustomFightClick()
    {
        LMMonoSignleton<UICreateBattleSgl>.GetInstance().Open();
        if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_CoustomFight))
        {
            LMMonoSignleton<GameManager>.GetInstance().SetGuideOpen(enGuideOpen.enGuideOpen_Type_CoustomFight);
        }
    }

    public void On1V1FightClick()
    {
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_CREATE_ROOM;
        msg.createRoom = new GSProto.CMD_CREATE_ROOM_CS();
        msg.createRoom.iGameSecondType = (int)GameSecondType.GameSecondType_Normal;			// 第二种游戏模式	 1:一击毙命 0:正常 com.proto.game.EGameSecondType
        msg.createRoom.iRule = (int)RoomGameRule.enRoomGameRule_OnePKOne;									// 游戏的战斗模式com.proto.game.EGameRule
        msg.createRoom.iRoomType = (int)enMatchType.enMatchType_Guide;  							//com.proto.game.EMatchType 比赛类型 1, 比赛 2 引导 3 挑战 4排位赛(头奖赛，派对赛) 5匹配十连战
        PBNetworkWrapper.SendData(msg, false);

        if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_OneToOneFight))
        {
            LMMonoSignleton<GameManager>.GetInstance().SetGuideOpen(enGuideOpen.enGuideOpen_Type_OneToOneFight);
        }
    }

    /// <summary>
    /// Sends skip as true, stops the voice and hides the login guide; the right button sends false,
    /// stops the voice and leaves the panel open.
    /// </summary>
    public void OnLeftBtnClick()
    {
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_REQ_IF_SKIP_GUID;
        msg.csReqIfSkip = new CMD_REQ_IF_SKIP_GUID_CS();
        msg.csReqIfSkip.bSkipGuid = true;

        PBNetworkWrapper.SendData(msg, false);

        LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();          
        UILoginGuideSgl.Hidden();
    }

    public void OnRightBtnClick()
    {
        GSProto.CSMessage msg = new GSProto.CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_REQ_IF_SKIP_GUID;
        msg.csReqIfSkip = new CMD_REQ_IF_SKIP_GUID_CS();
        msg.csReqIfSkip.bSkipGuid = false;
        LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
        PBNetworkWrapper.SendData(msg, false);
    }

    private void OnDestroy()
    {
        for( int i=0; i<mGameGuideObjs.Length; ++i)
        {
            mGameGuideObjs[i] = null;
        }
        mGameGuideObjs = null;
        mStartStepClose = null;
    }
}
