/*
 * Holds the local player's entity. It builds ten subsystems through the Entity base and keeps a
 * PlayInfoData whose diamond, gold and cocoa bean counts follow global property events. It also
 * stores a HomeActorInfo. Create subscribes the three event handlers only after every subsystem
 * has reported completion, and Release removes them again. A UI stack change only raises a request
 * for user info. Static helpers keep a per-user nickname table in PlayerPrefs as one string of
 * uuid:name pairs joined by '#'.
 */
using System;
using UnityEngine;
using System.ComponentModel.Design;
using FenbeNex;


public class Actor : Entity
{
    //当玩家信息
    PlayInfoData mPlayInfoData = new PlayInfoData();
    /// <summary>
    /// Starts as an empty object, so GetHomeActorInfo returns non-null until a caller stores null
    /// through SetHomeActorInfo.
    /// </summary>
    private HomeActorInfo mHomeActorInfo = new HomeActorInfo();
    /// <summary>
    /// Follows the same order as Entity.Create. When a subsystem type cannot be instantiated it
    /// returns false before subscribing, so that actor never reacts to global events.
    /// </summary>
    public override bool Create(EntityCreateCtx createCtx)
    {
        initBase(createCtx);
     
        if (!initSubSystem(createCtx))
        {
            return false;
        }
        SubsystemComplete();
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_MODIFY_PROPRERTY, HandleProperyModifyEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleProperyRefreshEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, HandleUIStackChangeEvent);
        return true;
    }

    /// <summary>
    /// Subsystems are released first, then the player data is dropped, after which each currency
    /// getter returns 0. The null check skips unsubscribing when GetInstanceWithoutCreate yields no
    /// manager.
    /// </summary>
    public override void Release()
    {
        base.Release();
        mPlayInfoData = null;
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_MODIFY_PROPRERTY, HandleProperyModifyEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, HandleProperyRefreshEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_UI_STACK_CHANGE, HandleUIStackChangeEvent);
        }
    }

    public void SetHomeActorInfo(HomeActorInfo homeActorInfo)
    {
        this.mHomeActorInfo = homeActorInfo;
    }

    public HomeActorInfo GetHomeActorInfo()
    {
        return this.mHomeActorInfo;
    }
    //功能  当钻石金币铁资源变化的时候刷新数据
    private void HandleProperyModifyEvent(int iEventID, object args)
    {
        // Applies a delta: OPER_PLUS adds and OPER_MINUS subtracts each of the three amounts, and
        // any other operation changes nothing. For example, gold 100 with a minus of 30 gives 70;
        // no lower bound is applied. The direct cast throws if args is not an
        // EventArgs_RefreshProperty.
        EventArgs_RefreshProperty refreshArgs = (EventArgs_RefreshProperty)args;
        if (refreshArgs.mOper == OPER.OPER_PLUS)
        {
            mPlayInfoData.mDiamond += refreshArgs.mDiamond;
            mPlayInfoData.mGold += refreshArgs.mGold;
            mPlayInfoData.mCocoaBeans += refreshArgs.mCocoaBeans;
        }
        else if (refreshArgs.mOper == OPER.OPER_MINUS)
        {
            mPlayInfoData.mDiamond -= refreshArgs.mDiamond;
            mPlayInfoData.mGold -= refreshArgs.mGold;
            mPlayInfoData.mCocoaBeans -= refreshArgs.mCocoaBeans;
        }
    }
    //功能  当钻石金币铁资源变化的时候刷新数据
    private void HandleProperyRefreshEvent(int iEventID, object args)
    {
        // Overwrites the three counts with absolute values. Null args, as sent by SetPlayInfoData,
        // leave them untouched, so the freshly set object is not overwritten. Neither handler
        // changes mIron or mSource.
        if (args != null)
        {
            EventArgs_RefreshProperty refreshArgs = (EventArgs_RefreshProperty)args;
            mPlayInfoData.mDiamond = refreshArgs.mDiamond;
            mPlayInfoData.mGold = refreshArgs.mGold;
            mPlayInfoData.mCocoaBeans = refreshArgs.mCocoaBeans;
        }
    }

    /// <summary>
    /// The cast args are not read; every stack change raises EVENT_GLOBAL_GETUSERINFO with null
    /// args.
    /// </summary>
    private void HandleUIStackChangeEvent(int iEventID, object args)
    {
        EventArgs_UI_STACK_Change info = ((EventArgs_UI_STACK_Change)args);
        //玩家如果登陆成功，刷新玩家属性
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_GETUSERINFO, null);
    }

    
    public override Type[] GetSubSystemList()
    {
        return s_ActorSubSystemList;
    }
    /// <summary>
    /// Shared by all Actor instances. initSubSystem creates them in this order, so TankSystem is
    /// created first and SkillSystem last, and CreateComplete runs in the same order.
    /// </summary>
    protected static Type[] s_ActorSubSystemList = new Type[] {
    typeof(TankSystem),   typeof(ShopSystem),   typeof(BagSystem),
    typeof(WelfareSystem),  typeof(PlayerSystem), typeof(MatchesSystem),
    typeof(FightTeamSystem), typeof(RuneSystem),typeof(CommanderSystem),typeof(SkillSystem)
    };

    public PlayInfoData GetPlayInfoData()
    {
        return mPlayInfoData;
    }
    /// <summary>
    /// Replaces the whole data object, then raises the refresh event with null args so listeners
    /// can re-read through the getters.
    /// </summary>
    public void SetPlayInfoData(PlayInfoData data)
    {
        mPlayInfoData = data;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, null);

    }

    /// <summary>
    /// Like the getters below, returns 0 instead of throwing once Release has dropped the data.
    /// </summary>
    public int GetDiamond()
    {
        int iDiamond = 0;
        if (mPlayInfoData != null)
        {
            iDiamond = mPlayInfoData.mDiamond;
        }
        return iDiamond;
    }
    public int GetGold()
    {
        int iGold = 0;
        if (mPlayInfoData != null)
        {
            iGold = mPlayInfoData.mGold;
        }
        return iGold;
    }
    public int GetCocoaBeans()
    {
        int iCocoaBeans = 0;
        if (mPlayInfoData != null)
        {
            iCocoaBeans = mPlayInfoData.mCocoaBeans;
        }
        return iCocoaBeans;
    }
    public int GetIron()
    {
        int iIron = 0;
        if (mPlayInfoData != null)
        {
            iIron = mPlayInfoData.mIron;
        }
        return iIron;
    }
    public int GetSource()
    {
        int iSource = 0;
        if (mPlayInfoData != null)
        {
            iSource = mPlayInfoData.mSource;
        }
        return iSource;
    }
	/// <summary>
	/// Splits the stored table on '#' and then on ':'. For example, 'u1:Ann#u2:Bob' with u2 yields
	/// 'Bob'. When several entries share a uuid, the last one wins. An empty table or an unknown
	/// uuid yields an empty string.
	/// </summary>
	public static string GetStrNickName(string strUserUUID)
	{
		string strNickName = string.Empty;
		string strNickNameDic = PlayerPrefs.GetString("StrNickNameDic", string.Empty);
		if(strNickNameDic != string.Empty)
		{
			string[] strNickNameDicSplit = strNickNameDic.Split('#');
			for (int i = 0; i < strNickNameDicSplit.Length; ++i)
			{
				string[] strNickNameSplit = strNickNameDicSplit[i].Split(':');
				if (strNickNameSplit[0] == strUserUUID)
				{
					strNickName = strNickNameSplit[1];
				}
			}
		}
		return strNickName;
	}
	/// <summary>
	/// Rewrites every entry with a matching uuid inside the split array. When none matches, the
	/// pair is appended after '#', or becomes the only entry if the table is empty. For example,
	/// setting u2 to Cy in 'u1:Ann#u2:Bob' stores 'u1:Ann#u2:Cy'.
	/// </summary>
	public static void SetStrNickName(string strUserUUID,string strNickName)
	{
		string strNickNameDic = PlayerPrefs.GetString("StrNickNameDic", string.Empty);
		string[] strNickNameDicSplit = strNickNameDic.Split('#');
		bool bFind = false;
		if(strNickNameDic != string.Empty)
		{
			for (int i = 0; i < strNickNameDicSplit.Length; ++i)
			{
				string[] strNickNameSplit = strNickNameDicSplit[i].Split(':');
				if (strNickNameSplit[0] == strUserUUID)
				{
					strNickNameDicSplit[i] = strUserUUID + ":" + strNickName;
					bFind = true;
				}
			}
		}
		if(bFind == false)
		{
			if(strNickNameDic != string.Empty)
			{
				strNickNameDic += "#" + strUserUUID + ":" + strNickName;
			}
			else
			{
				strNickNameDic = strUserUUID + ":" + strNickName;
			}
		}
		else
		{
			// Rejoins all split entries with '#' so the edited pair is written back in its
			// original position.
			if (null != strNickNameDic)
			{
				strNickNameDic = strNickNameDicSplit[0];
				for (int i = 1; i < strNickNameDicSplit.Length; ++i)
				{
					strNickNameDic = strNickNameDic + "#" + strNickNameDicSplit[i];
				}
			}			
		}
		PlayerPrefs.SetString("StrNickNameDic", strNickNameDic);
	}
}
