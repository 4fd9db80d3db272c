/*
 * Fills one room row and handles joining it. SetDisplay shows the id, the name, a localized type
 * label chosen from the rule number, and a lock icon for password rooms. For locked rooms,
 * OnEnterBattle raises the password-input event with the room id and password. Otherwise it sends
 * a join-room request with the room id directly.
 */
using UnityEngine;
using GSProto;

public class UIGameListItem : MonoBehaviour
{
    public int mIndex;

    public UILabel mBattleID;
    public UILabel mBattleName;
    public UILabel mBattleType;
    public GameObject mLockObj;

    public UILabel mEnterGameBtnDes;

    BattleGameItem mBattleGameItem;

    void OnDestroy()
    {
        mBattleID = null;
        mBattleName = null;
        mBattleType = null;
        mLockObj = null;
        mEnterGameBtnDes = null;
    }

    /// <summary>
    /// Fixed row height; UIGameList adds these up to place rows.
    /// </summary>
    public int GetHeight() { return 60; }
    public void SetDisplay(BattleGameItem item)
    {
        mBattleGameItem = item;
        mEnterGameBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_ENTYERGAME);
        mBattleID.text = item.mBattleID.ToString();
        mBattleName.text = item.mBattleName;

        // Rule 0 gets the type 1 text; 1, 3, 5, 7, 8, 9 and 10 get type 0; 2 gets type 2. Any
        // other rule leaves the label's previous text.
        if (item.mBattleType == 0)//团队(4v4)
        {
            mBattleType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_1);
        }
        else if (item.mBattleType == 1 || item.mBattleType == 3 || item.mBattleType == 5 ||
            item.mBattleType == 9 || item.mBattleType == 10 || item.mBattleType == 8 || item.mBattleType == 7)      //自由、大赛、防守、无敌、无尽的战斗
        {
            mBattleType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_0);
        }
        else if (item.mBattleType == 2)   //单挑        
        {
            mBattleType.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_CREATEGAME_TYPE_2);
        }

        if (item.mIsLock)
        {
            mLockObj.SetActive(true);
        }
        else
        {
            mLockObj.SetActive(false);
        }
    }

    public void OnEnterBattle()
    {
        // mBattleGameItem comes from SetDisplay, which must run first.
        if(mBattleGameItem.mIsLock)//上锁 去输入密码
        {
            EventArgs_FuncInfo t;
            t = new EventArgs_FuncInfo();
            t.mRoomPW = mBattleGameItem.mPassword;
            t.mRoomID = mBattleGameItem.mBattleID;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_OPENPASSAORLDINPUT, t);
        }
        else                //直接加入房间 
        {
            GSProto.CSMessage tAgentSC = new GSProto.CSMessage();
            tAgentSC.iCmd = (int)GAMECMD.CMD_JOIN_ROOM;
            tAgentSC.joinRoom = new GSProto.CMD_JOIN_ROOM_CS();
            tAgentSC.joinRoom.iRoomID = mBattleGameItem.mBattleID;
            PBNetworkWrapper.SendData(tAgentSC);
        }

    }
}
