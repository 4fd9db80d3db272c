/*
 * Keeps the player's tank roster on the client: per-tank info records, a map from tank id to
 * created tank entities, and the current and in-battle tank ids. Server replies arrive through
 * OnMyTankRecvPackage, which Create registers and Release removes. An asset reply goes to
 * RefreshTankSystem, which rebuilds the roster, fills the bag and the actor's currency data,
 * schedules chest notifications and raises global events for the UI. The Send methods build
 * CSMessage requests, and several of them have a matching reply branch in the handler that patches
 * the roster in place. The query methods build sorted or filtered views and skin and shell states
 * from the roster and the TankFactory tables.
 */
using GSProto;
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Because this is a struct, reading mPassworldData returns a copy. Changing a field on that copy
/// leaves the stored value as it was, so a caller must assign the whole struct back through the
/// property.
/// </summary>
public struct UIPassworldData
{
    public int mRoomID;
    public string mValue;
    public bool isOpen;
    public TankItemInfo itemInfo;
    public Vector3 mPos;
    public uint index;
}

public class TankSystem : EntitySubSystem
{
    #region Component Field
    /// <summary>
    /// Set only through SetCurrentTankID, which also overwrites mOnBattleTankID. A refresh from the
    /// server therefore resets any battle choice made before it.
    /// </summary>
    private int mCurrentTankID = 0;   //玩家当前坦克ID
    /// <summary>
    /// May differ from mCurrentTankID after SetOnBattleTankID with a positive id. GetOnBattleTank
    /// looks this id up in mTankDic.
    /// </summary>
    private int mOnBattleTankID = 0;   //玩家当前战斗坦克ID
    private bool _mQueueStatus;  //看到的坦克预览状态
    TankItemInfo _mMyTankUpgradeData = null;
    AccountSegment _mRepeatAccountData = null;
    /// <summary>
    /// Keyed by tank id. It is written only in CreateEntityFromNetMsg, where a new entity for an id
    /// replaces the old one; nothing here removes entries.
    /// </summary>
    Dictionary<int, Entity> mTankDic = new Dictionary<int, Entity>();   //坦克对象
    /// <summary>
    /// After RefreshTankSystem this holds the owned tanks first, then the tanks the server marked
    /// locked. SetGuideTankInfo appends to it, and the 10043 and 12010 replies edit its entries in
    /// place.
    /// </summary>
    List<TankItemInfo> mTankItemInfoList = new List<TankItemInfo>();    //玩家坦克容器
    /// <summary>
    /// Rebuilt from scratch by SetUseAllItemInfoList. It holds the same TankItemInfo objects as the
    /// roster, not copies, so later edits to the roster show through here.
    /// </summary>
    public List<TankItemInfo> mUseAllItemInfoList = new List<TankItemInfo>();//玩家使用的坦克的岛屿容器
    UIMyTankDATA _mUIMyTankData = new UIMyTankDATA();
    UIPassworldData _mPassworldData = new UIPassworldData();
    /// <summary>
    /// RefreshTankSystem writes to the actor's PlayInfoData through a local variable of the same
    /// name, not to this field.
    /// </summary>
    PlayInfoData _mPlayInfoData = new PlayInfoData();
    #endregion

    #region Property
    public bool mQueueStatus
    {
        get { return _mQueueStatus; }
        set { _mQueueStatus = value; }
    }
    public TankItemInfo mMyTankUpgradeData
    {
        get { return _mMyTankUpgradeData; }
        set { _mMyTankUpgradeData = value; }
    }
    public AccountSegment mRepeatAccountData
    {
        get { return _mRepeatAccountData; }
        set { _mRepeatAccountData = value; }
    }
    public UIMyTankDATA mUIMyTankData
    {
        get { return _mUIMyTankData; }
        set { _mUIMyTankData = value; }
    }
    public UIPassworldData mPassworldData
    {
        get { return _mPassworldData; }
        set { _mPassworldData = value; }
    }
    public PlayInfoData mPlayInfoData
    {
        get { return _mPlayInfoData; }
        set { _mPlayInfoData = value; }
    }
    #endregion

    #region System Function
    /// <summary>
    /// Removing the handler before adding it keeps repeated Create calls from subscribing
    /// OnMyTankRecvPackage twice, which would process every reply twice. The roster is emptied, but
    /// mTankDic and the tank ids are kept.
    /// </summary>
    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;

        mTankItemInfoList.Clear();

        PBNetworkWrapper.RemoveRecvEvent("OnMyTankRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnMyTankRecvPackage;
        PBNetworkWrapper.AddRecvEvent("OnMyTankRecvPackage");
        PBNetworkWrapper.mRecvEvent += OnMyTankRecvPackage;

        return true;
    }

    /// <summary>
    /// Undoes both registrations made in Create. After this call no reply reaches the roster.
    /// </summary>
    public override void Release()
    {
        PBNetworkWrapper.RemoveRecvEvent("OnMyTankRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnMyTankRecvPackage;
    }
    #endregion

    #region Public Function

    /// <summary>
    /// Returns null when no entity has been created for the battle tank id, for example before any
    /// roster has been loaded.
    /// </summary>
    public Entity GetOnBattleTank()
    {
        return GetTankEntity(GetOnBattleTankID());
    }

    public int GetOnBattleTankID()
    {
        return mOnBattleTankID;
    }

    //战前选择坦克(-1表示恢复到本场默认)
    public void SetOnBattleTankID(int id = -1)
    {
        if (id > 0)
            mOnBattleTankID = id;
        else
            mOnBattleTankID = mCurrentTankID;

    }

    /// <summary>
    /// Also resets the battle choice, so a later GetOnBattleTankID returns this id until
    /// SetOnBattleTankID changes it.
    /// </summary>
    public void SetCurrentTankID(int id)
    {
        mCurrentTankID = id;
        mOnBattleTankID = id;
    }

    public int GetCurrentTankID()
    {
        return mCurrentTankID;
    }


    //在没有请求坦克数据之前可以先通过跟人信息得到坦克列表信息
    public List<TankItemInfo> GetTankItemInfoListByHeroInfo(List<TankInfo> szTankList)
    {
        List<TankItemInfo> itemInfoList = new List<TankItemInfo>();
        for (int j = 0; j < szTankList.Count; j++)
        {
            if (szTankList[j] != null)
            {
                // Locked tanks are dropped entirely, so every returned entry has mIsGet true and
                // mOwnCount 1.
                if (szTankList[j].bisLock)
                    continue;
                TankItemInfo item = new TankItemInfo();
                item.mTankID = szTankList[j].iTankID;        //坦克ID
                // The level comes from the raw cup count. The clamped count is stored separately
                // as iCapNum further down.
                item.mTankLevel = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum(szTankList[j].iCupCnt);       //坦克等级
                item.mOwnCount = 1;        //坦克数量
                item.mIsGet = true;       //坦克是否获得
                FenbeNex.TankItem tankItem = (FenbeNex.TankItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(item.mTankID);
                if (tankItem != null)
                {
                    item.mIcon = tankItem.mUIArtName;      //xml图标名
                    item.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID);      //坦克名称
                    item.iCurQuilty = tankItem.mQuilty;
                    // Table types other than 0 and 9 leave mTag at whatever a new TankItemInfo
                    // starts with. Such a tank then matches only the Type_Card_None filter in
                    // GetTankItemInfoList.
                    if (tankItem.mNPCType == 0)
                        item.mTag = Type_Card.Type_Card_Tank;
                    else if (tankItem.mNPCType == 9)
                        item.mTag = Type_Card.Type_Card_Skill;
                }
                item.mEquipList.Clear();        //装备ID的列表
                if (szTankList[j].szEquipList != null)
                    item.mEquipList.AddRange(szTankList[j].szEquipList);
                CreateEntityFromNetMsg(szTankList[j]);
                //玩家拥有的坦克换肤列表
                item.mSkinList.AddRange(szTankList[j].szSkinList);
                item.iCurSkin = szTankList[j].iCurSkin;
                // A current skin or shell of 0 is replaced by the table default. The value stays 0
                // when the tank has no table entry.
                if (item.iCurSkin == 0 && tankItem != null)
                    item.iCurSkin = tankItem.mTankDefaultSkinID;

                //玩家拥有的坦克换弹列表;
                item.mShellList.AddRange(szTankList[j].szShellList);
                item.iCurShell = szTankList[j].iCurShell;
                if (item.iCurShell == 0 && tankItem != null)
                    item.iCurShell = tankItem.mTankDefaultShellID;

                item.iHealthLv = szTankList[j].iHealthLv;
                item.iCommonAttackLv = szTankList[j].iCommonAttackLv;
                item.iSuperSkillLv = szTankList[j].iSuperSkillLv;
                item.iHeroChip = szTankList[j].iChip;
                // Any count of zero or less is stored as 0.
                if (szTankList[j].iCupCnt > 0)
                {
                    item.iCapNum = szTankList[j].iCupCnt;
                }
                else
                {
                    item.iCapNum = 0;
                }

                itemInfoList.Add(item);
            }
        }
        // The result is ordered by quality, then tank id, through CompareHeroItemInfo, not by the
        // order the server sent.
        itemInfoList.Sort(new CompareHeroItemInfo());

        return itemInfoList;
    }

    /// <summary>
    /// 岛上是否有红点
    /// </summary>
    /// <returns></returns>
    public bool GetTankIsCanUp()
    {
        bool returnValue = false;
        List<TankItemInfo> itemInfoList = new List<TankItemInfo>();
        // The None filter gives the whole view, including table hero tanks the player has no
        // record of.
        itemInfoList.AddRange(GetTankItemInfoList(Type_Card.Type_Card_None));

        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        for (int i = 0; i < itemInfoList.Count; i++)
        {
            bool bCanSkillUp = false;
            bool bCanUnlock = true;
            if (itemInfoList[i].mIsGet)
            {
                bCanUnlock = false;
                bCanSkillUp = itemInfoList[i].IsCanSkillUp();

            }
            else
            {
                FenbeNex.TankItem tankItem = (FenbeNex.TankItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(itemInfoList[i].mTankID);
                // Example: with 40 chips and mBuyChips 50 the tank stays unmarked, while 50 or
                // more keeps bCanUnlock true and turns the result on.
                if (tankItem != null && itemInfoList[i].iHeroChip < tankItem.mBuyChips)
                {
                    bCanUnlock = false;
                }
            }
            if (bCanUnlock || bCanSkillUp)
            {
                returnValue = true;
            }
        }
        // The event is raised on every call, with false as well as true, so listeners can clear a
        // red dot that was shown earlier.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_HERO_REDPOINT, new EventArgs_Hero_RedNotice() { mRedNotice = returnValue });
        return returnValue;
    }

    /// <summary>
    /// 是否包含岛屿id
    /// </summary>
    /// <param name="lstTankListCommander"></param>
    /// <returns></returns>
    public List<TankItemInfo> SetUseAllItemInfoList(List<TankInfoCommander> lstTankListCommander)
    {
        mUseAllItemInfoList.Clear();
        for (int i = 0; i < lstTankListCommander.Count; i++)
        {
            // This rebuilds the full sorted view, table-only entries included, once per commander
            // entry. Only entries with mIsGet true can match.
            List<TankItemInfo> lstInfoList = GetTankItemInfoList();
            foreach (TankItemInfo tempTank in lstInfoList)
            {
                if (lstTankListCommander[i].iTankID == tempTank.mTankID && tempTank.mIsGet == true)
                {
                    mUseAllItemInfoList.Add(tempTank);
                }
            }
        }
        return this.mUseAllItemInfoList;
    }

    //得到玩家的坦克列表
    public List<TankItemInfo> GetTankItemInfoList(Type_Card type = Type_Card.Type_Card_None)
    {
        List<TankItemInfo> itemInfoList = new List<TankItemInfo>();

        List<TankItemInfo> list_get = new List<TankItemInfo>();         //已获得的坦克
        List<TankItemInfo> list_unlock = new List<TankItemInfo>();      //未获得但是满足解锁条件的坦克
        List<TankItemInfo> list_lock = new List<TankItemInfo>();        //未获得也不满足解锁条件的坦克
        for (int j = 0; j < mTankItemInfoList.Count; j++)
        {
            FenbeNex.TankItem tankItem = (FenbeNex.TankItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mTankItemInfoList[j].mTankID);
            // Roster entries whose tank id has no table item are left out of all three groups.
            if (tankItem != null)
            {
                if (mTankItemInfoList[j].mIsGet)
                {
                    list_get.Add(mTankItemInfoList[j]);
                }
                else
                {
                    // The unlock test is chips at least equal to mBuyChips. With mBuyChips 50, an
                    // entry with 50 chips goes to list_unlock and one with 49 goes to list_lock.
                    if (mTankItemInfoList[j].iHeroChip >= tankItem.mBuyChips)
                    {
                        list_unlock.Add(mTankItemInfoList[j]);
                    }
                    else
                    {
                        list_lock.Add(mTankItemInfoList[j]);
                    }
                }
            }

        }

        list_get.Sort(new CompareHeroItemInfo());
        itemInfoList.AddRange(list_get);

        list_unlock.Sort(new CompareHeroItemInfo());
        itemInfoList.AddRange(list_unlock);

        List<TankItemInfo> list_other = new List<TankItemInfo>();
        List<FenbeNex.TankItem> tankItemList = LMMonoSignleton<TankFactory>.GetInstance().GetTankItemList();
        if (tankItemList != null)
        {
            for (int i = 0; i < tankItemList.Count; i++)
            {
                // Only table rows with mIsHero equal to 1 are offered as placeholders.
                if (tankItemList[i].mIsHero == 1)
                {
                    bool bhave = false;
                    for (int j = 0; j < mTankItemInfoList.Count; j++)
                    {
                        if (tankItemList[i].mID == mTankItemInfoList[j].mTankID)
                        {
                            bhave = true;
                            break;
                        }
                    }

                    // Placeholders are created only for hero tanks absent from the roster, so a
                    // tank never appears twice in the view.
                    if (!bhave)
                    {
                        // A placeholder has no name, icon or levels, only an id, the default skin,
                        // a quality and a tag.
                        TankItemInfo itemInfo = new TankItemInfo();
                        itemInfo.mIsGet = false;
                        itemInfo.mTankID = tankItemList[i].mID;
                        itemInfo.iCurSkin = tankItemList[i].mTankDefaultSkinID;
                        itemInfo.iCurQuilty = tankItemList[i].mQuilty;

                        if (tankItemList[i].mNPCType == 0)
                            itemInfo.mTag = Type_Card.Type_Card_Tank;
                        else if (tankItemList[i].mNPCType == 9)
                            itemInfo.mTag = Type_Card.Type_Card_Skill;
                        list_other.Add(itemInfo);
                    }
                }
            }
        }

        // Locked roster entries and placeholders are merged before sorting, so they interleave by
        // the comparer rather than by origin.
        list_other.AddRange(list_lock);

        list_other.Sort(new CompareHeroItemInfo());
        itemInfoList.AddRange(list_other);

        //经典坦克截取
        List<TankItemInfo> ClassicItemInfoList = new List<TankItemInfo>();
        // Type_Card_None returns every entry. Any other type keeps only entries whose mTag equals
        // it, and the group order is kept.
        if (type == Type_Card.Type_Card_None)
        {
            ClassicItemInfoList.AddRange(itemInfoList);
        }
        else
        {
            for (int i = 0; i < itemInfoList.Count; i++)
            {
                if (itemInfoList[i].mTag == type)
                    ClassicItemInfoList.Add(itemInfoList[i]);
            }
        }
        

        return ClassicItemInfoList;
    }

    //得到玩家拥有坦克类型信息
    public TankItemInfo GetTankItemInfo(int iTankeID)
    {
        TankItemInfo targetTank = null;
        for (int j = 0; j < mTankItemInfoList.Count; j++)
        {
            if (mTankItemInfoList[j].mTankID == iTankeID)
            {
                targetTank = mTankItemInfoList[j];
                break;
            }
        }
        return targetTank;
    }

    //得到玩家拥有坦克类型对象
    public Entity GetTankEntity(int iTankeID)
    {
        Entity targetEntity = null;
        if (mTankDic.ContainsKey(iTankeID))
        {
            mTankDic.TryGetValue(iTankeID, out targetEntity);
        }

        return targetEntity;
    }

    //得到是否拥有该坦克类型
    public int GetSameTankCount(int iTankeID)
    {
        int count = 0;
        for (int j = 0; j < mTankItemInfoList.Count; j++)
        {
            if (mTankItemInfoList[j].mTankID == iTankeID)
            {
                count = 1;
                break;
            }
        }

        return count;
    }

    //得到玩家换肤状态
    public enTankAttachmentState GetTankSkinState(int iTankSkinID)
    {
        enTankAttachmentState returnEnum = enTankAttachmentState.enTankAttachmentState_NoTank;
        FenbeNex.TankSkinItem tankSkinItem = (FenbeNex.TankSkinItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(iTankSkinID);
        if (tankSkinItem != null)
        {
            // This check passes for locked roster entries too, so a locked tank's skins report
            // Wear, Get or NoGet rather than NoTank.
            if (GetSameTankCount(tankSkinItem.mTankID) > 0)
            {
                for (int j = 0; j < mTankItemInfoList.Count; j++)
                {
                    if (mTankItemInfoList[j].mTankID == tankSkinItem.mTankID)
                    {
                        if (mTankItemInfoList[j].iCurSkin == iTankSkinID)
                            return enTankAttachmentState.enTankAttachmentState_Wear;
                        else
                        {
                            List<int> skinList = mTankItemInfoList[j].mSkinList;
                            for (int i = 0; i < skinList.Count; i++)
                            {
                                if (skinList[i] == iTankSkinID)
                                {
                                    return enTankAttachmentState.enTankAttachmentState_Get;
                                }
                            }
                        }
                    }
                }

                return enTankAttachmentState.enTankAttachmentState_NoGet;
            }
            else
                returnEnum = enTankAttachmentState.enTankAttachmentState_NoTank;

        }
        return returnEnum;
    }

    //得到玩家换弹状态
    public enTankAttachmentState GetTankShellState(int iTankShellID)
    {
        enTankAttachmentState returnEnum = enTankAttachmentState.enTankAttachmentState_NoTank;
        FenbeNex.TankShellItem tankShellItem = (FenbeNex.TankShellItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankShellItemByID(iTankShellID);
        if (tankShellItem != null)
        {
            if (GetSameTankCount(tankShellItem.mTankID) > 0)
            {
                for (int j = 0; j < mTankItemInfoList.Count; j++)
                {
                    if (mTankItemInfoList[j].mTankID == tankShellItem.mTankID)
                    {
                        if (mTankItemInfoList[j].iCurShell == iTankShellID)
                            return enTankAttachmentState.enTankAttachmentState_Wear;
                        else
                        {
                            List<int> shellList = mTankItemInfoList[j].mShellList;
                            for (int i = 0; i < shellList.Count; i++)
                            {
                                if (shellList[i] == iTankShellID)
                                {
                                    return enTankAttachmentState.enTankAttachmentState_Get;
                                }
                            }
                        }
                    }
                }

                return enTankAttachmentState.enTankAttachmentState_NoGet;
            }
            else
                returnEnum = enTankAttachmentState.enTankAttachmentState_NoTank;

        }
        return returnEnum;
    }

    //注册许关
    public void SetGuideTankInfo(int iTankID)
    {
        TankItemInfo item = new TankItemInfo();
        item.mTankID = iTankID;        //坦克ID
        item.mOwnCount = 1;        //坦克数量
        item.mIsGet = true;       //坦克是否获得
        mTankItemInfoList.Add(item);

        TankInfo _msg = new TankInfo();
        _msg.iTankID = iTankID;
        CreateEntityFromNetMsg(_msg);
    }
    #endregion

    #region NetWork 发消息
    //请求查询资源
    public void SendQueryAssetsRequest()
    {
        // The reply comes back under the same command number and is handled by the 10042 branch of
        // OnMyTankRecvPackage, which refreshes the whole roster.
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 10042;
        PBNetworkWrapper.SendData(_msg);
    }

    //请求更换坦克外形
    public void SendSelectTankSkinAndShellRequest(int iTankID, int iSkinID, int iShellID)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 10043;
        _msg.selectTank = new CMD_SELECT_TANK_CS();
        _msg.selectTank.iTankID = iTankID;
        _msg.selectTank.iSkinId = iSkinID;
        _msg.selectTank.iShellId = iShellID;
        PBNetworkWrapper.SendData(_msg);
    }

    public void SendRoomSelectTankRequest(int iTankID)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 10074;
        _msg.csRoomSelectTank = new CMD_ROOM_SELECT_TANK_CS();
        _msg.csRoomSelectTank.iTankID = iTankID;
        PBNetworkWrapper.SendData(_msg);
    }
    public void SendChangeTankInBattleRequest(int iTankID)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 12042;
        _msg.csChangeTankInBattle = new CMD_CHANGE_TANK_IN_BATTLE_CS();
        _msg.csChangeTankInBattle.iTankID = iTankID;
        PBNetworkWrapper.SendData(_msg);
    }

    //请求房主踢人
    public void SenKickRoomMemberRequest(int memberId)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 10076;
        _msg.csRoomForceLeave = new CMD_ROOM_FORCELEAVE_CS();
        _msg.csRoomForceLeave.iMemberID = memberId;
        PBNetworkWrapper.SendData(_msg);
    }

    //请求装备坦克
    public void SendEquipTankRequest(int iTankID, int iNewID, int iOldID)
    {
        // Shows the network tip, which the 10044 branch of the reply handler hides again. That
        // branch reads nothing else from the reply.
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 10044;
        _msg.equipTank = new CMD_EQUIP_TANK_CS();
        _msg.equipTank.iTankID = iTankID;
        _msg.equipTank.iNewID = iNewID;
        _msg.equipTank.iOldID = iOldID;
        PBNetworkWrapper.SendData(_msg);

        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();

    }

    //请求换弹
    public void SendFillBulletRequest(int iTankID)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 10046;
        _msg.fillTank = new CMD_FILL_BULLET_CS();
        _msg.fillTank.iTankID = iTankID;
        PBNetworkWrapper.SendData(_msg);
    }

    //请求升级坦克
    public void SendUpgradeTankRequest(int iTankID)
    {
        CSMessage _msg = new CSMessage();
        // Paired with the 10045 reply branch, which only hides the tip shown below.
        _msg.iCmd = 10045;
        _msg.upgradeTank = new CMD_UPGRADE_TANK_CS();
        _msg.upgradeTank.iTankID = iTankID;
        PBNetworkWrapper.SendData(_msg);

        if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
            LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().ShowNetTips();
    }

    //升级可以选择
    public void SendUpgradeChooseRequest(int iUpgradeID)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 11902;
        _msg.csChoosePropUpgrade = new CMD_PROP_UPGRADE_CHOOSE_CS();
        _msg.csChoosePropUpgrade.iChooseId = iUpgradeID;
        PBNetworkWrapper.SendData(_msg);
    }
    /// <summary>
    /// The upgrade type is passed through unchanged. The 12010 reply handler acts on types 1 to 4
    /// and treats 4 as an upgrade of all three levels.
    /// </summary>
    public void SendPropUpgradeRequest(int iTankID, int iUpgradeType)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 12010;
        _msg.csTankPropUpgrade = new CMD_TANK_PROP_UPGRADE_CS();
        _msg.csTankPropUpgrade.iTankID = iTankID;
        _msg.csTankPropUpgrade.iUpgradeType = iUpgradeType;
        PBNetworkWrapper.SendData(_msg);
    }

    public void SendQueryUpgradeChooseRequest()
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 11901;
        _msg.csChooseNoticeNotice = new CMD_PROP_UPGRADE_NOTICE_CHOOSE_CS();
        PBNetworkWrapper.SendData(_msg);
    }

    public void SendSuperSkillState(enBigSkillState state)
    {
        CSMessage _msg = new CSMessage();
        _msg.iCmd = 12044;
        _msg.csReqBigSkillState = new CMD_REQ_BIGSKILLSTATE_CS();
        // The enum is sent as its integer value.
        _msg.csReqBigSkillState.iBigSkillState = (int)state;
        PBNetworkWrapper.SendData(_msg);
    }

    #endregion

    #region Private Function

    /// <summary>
    /// A null argument does nothing. Each equip id becomes an EquipInfo inside the EquipSystem
    /// creation context, and the tank is built from the id and level carried by the message.
    /// </summary>
    public void CreateEntityFromNetMsg(TankInfo tankInfo)
    {
        if (tankInfo == null)
            return;

        EntityCreateCtx createCtx = new EntityCreateCtx();
        createCtx.mTankID = tankInfo.iTankID;
        createCtx.mTankLevel = tankInfo.iLevel;

        HeroEquipSysCreateCtx equipSysCreateCtx = new HeroEquipSysCreateCtx();     //装备
        equipSysCreateCtx.iTankID = createCtx.mTankID;
        if (tankInfo.szEquipList != null)
        {
            for (int i = 0; i < tankInfo.szEquipList.Count; i++)
            {
                int equipID = tankInfo.szEquipList[i];
                EquipInfo equipItem = new EquipInfo();
                equipItem.mID = equipID;
                equipSysCreateCtx.equipList.Add(equipItem);
            }
        }
        createCtx.mSubSystemCreateCtx[typeof(EquipSystem)] = equipSysCreateCtx;

        // 生成整个hero
        Entity retStuff = LMMonoSignleton<EntityManager>.GetInstance().CreateTank(createCtx, false);
        if (retStuff != null)
        {
            mTankDic[tankInfo.iTankID] = retStuff;
        }
    }


    //战斗结束刷新玩家数据
    public void RefreshTankSystem(AccountAssets assets, bool isOpen = false)
    {
        if (assets != null)
        {
            // Overwrites the battle tank id as well.
            SetCurrentTankID(assets.iCurrentTank);        //玩家坦克ID

            //背包道具列表
            List<ItemInfo> bagItem = assets.szItemList;
            List<ShopItemInfo> bagItemList = new List<ShopItemInfo>();
            // Null items are skipped. Items missing from the item table keep their id and count
            // but get no name, icon or price.
            for (int i = 0; i < bagItem.Count; i++)
            {
                if (bagItem[i] != null)
                {
                    ShopItemInfo itemInfo = new ShopItemInfo();
                    itemInfo.mID = bagItem[i].iItemID;        //背包道具ID
                    itemInfo.mOwnCount = bagItem[i].iCount;       //背包道具数量
                    itemInfo.mType = enTextureType.ITEM; //背包道具类型
                    FenbeNex.ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(itemInfo.mID);
                    if (item != null)
                    {
                        itemInfo.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)item.mNameLocID);
                        itemInfo.mTextureIcon = item.mUIArtID;
                        itemInfo.mMoney = item.mGoldPrice.ToString();
                    }
                    bagItemList.Add(itemInfo);
                }
            }

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            // If there is no actor or no BagSystem, the method returns here. The roster,
            // notifications, events, commander list and the red-dot check below are then all
            // skipped.
            if (actor == null)
                return;

            BagSystem bagSystem = actor.GetSubSystem<BagSystem>();
            if (bagSystem == null)
                return;

            bagSystem.SetBagContiner(bagItemList);

            //背包金币钻石
            PlayInfoData mPlayInfoData = actor.GetPlayInfoData();
            if (mPlayInfoData != null)
            {
                mPlayInfoData.mGold = assets.iGold;             //金币数量
                mPlayInfoData.mDiamond = assets.iDiamond;            //钻石数量
                mPlayInfoData.mUpSkillPotionNum = assets.iWater;          //技能药水数量
                mPlayInfoData.mPieces = assets.iChip;         //英雄碎片坦克碎片
                mPlayInfoData.mFreeChestTime = assets.iOnlineChestLeftTime;      //免费宝箱剩余秒数
                mPlayInfoData.mDoublerGoldTotal = assets.iDoublerGoldTotal;   //翻倍卡今日50w已获得数量
                mPlayInfoData.mDoublerGoldMax = assets.iDoublerGoldMax;       //每日获得翻倍卡最大次数
                mPlayInfoData.bIsGetNewPlayerGiftBag = assets.bIsGetNewPlayerGiftBag;//是否领取新手大礼包
                mPlayInfoData.mOpenChestCount = assets.iOpenChestCount;      //打完此局可以开神秘宝箱的次数
                mPlayInfoData.mIron = assets.iCostIron;     //今日挖矿量
                mPlayInfoData.mSource = assets.iCostSource; //今日源晶开矿次数
                mPlayInfoData.mMedalCount = assets.iMedalCount;//是否可以领取今日勋章
                mPlayInfoData.mChestList.Clear();
                mPlayInfoData.mChestList.AddRange(assets.szChestList);
                actor.SetPlayInfoData(mPlayInfoData);
            }

            int diamond = assets.iDiamond;
            int gold = assets.iGold;
            int token = assets.iKekedou;
            EventArgs_RefreshProperty _args;
            _args = new EventArgs_RefreshProperty();
            _args.mDiamond = diamond;
            _args.mGold = gold;
            _args.mCocoaBeans = token;
            // Only diamond, gold and token values are sent here. The full currency set is on the
            // actor's data set above.
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, _args);




            //玩家坦克列表
            List<TankInfo> szTankList = assets.szTankList;
            List<TankItemInfo> itemInfoList = new List<TankItemInfo>();
            List<TankItemInfo> unlockInfoList = new List<TankItemInfo>();
            for (int j = 0; j < szTankList.Count; j++)
            {
                if (szTankList[j] != null)
                {
                    TankItemInfo item = new TankItemInfo();
                    item.mTankID = szTankList[j].iTankID;        //坦克ID
                    item.mOwnCount = 1;        //坦克数量
                    item.iKillPlayerCount = szTankList[j].iKillPlayerCount;//杀敌记录
                    item.iHeroChip = szTankList[j].iChip;//碎片数量
                    // A locked tank is still recorded, with mIsGet false. It goes to
                    // unlockInfoList, which is appended after the owned tanks.
                    item.mIsGet = !szTankList[j].bisLock;       //坦克是否获得
                    FenbeNex.TankItem tankItem = (FenbeNex.TankItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(item.mTankID);
                    if (tankItem != null)
                    {
                        item.mEnergyPoint = tankItem.mEnergyPoint;
                        item.mIcon = tankItem.mUIArtName;      //xml图标名
                        item.mName = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID);      //坦克名称
                        item.iCurQuilty = tankItem.mQuilty;
                        if (tankItem.mNPCType == 0)
                            item.mTag = Type_Card.Type_Card_Tank;
                        else if (tankItem.mNPCType == 9)
                            item.mTag = Type_Card.Type_Card_Skill;
                    }
                    
                    item.mEquipList.Clear();        //装备ID的列表
                    if (szTankList[j].szEquipList != null)
                        item.mEquipList.AddRange(szTankList[j].szEquipList);
                    CreateEntityFromNetMsg(szTankList[j]);
                    //玩家拥有的坦克换肤列表
                    item.mSkinList.AddRange(szTankList[j].szSkinList);
                    item.iCurSkin = szTankList[j].iCurSkin;
                    if (item.iCurSkin == 0 && tankItem != null)
                        item.iCurSkin = tankItem.mTankDefaultSkinID;

                    //玩家拥有的坦克换弹列表;
                    item.mShellList.AddRange(szTankList[j].szShellList);
                    item.iCurShell = szTankList[j].iCurShell;
                    if (item.iCurShell == 0 && tankItem != null)
                        item.iCurShell = tankItem.mTankDefaultShellID;

                    item.iHealthLv = szTankList[j].iHealthLv;
                    item.iCommonAttackLv = szTankList[j].iCommonAttackLv;
                    item.iSuperSkillLv = szTankList[j].iSuperSkillLv;
                    // Example: a count of 0 or a negative value gives iCapNum 0, and 25 stays 25.
                    if (szTankList[j].iCupCnt > 0)//处理bug 返回 UInt32.Max 
                    {
                        item.iCapNum = szTankList[j].iCupCnt;
                    }
                    else
                    {
                        item.iCapNum = 0;
                    }
                    // The level uses the raw iCupCnt, not the clamped iCapNum.
                    item.mTankLevel = LMMonoSignleton<TankFactory>.GetInstance().GetCupLevelByCupNum(szTankList[j].iCupCnt);
                    if (item.mIsGet)
                        itemInfoList.Add(item);
                    else
                        unlockInfoList.Add(item);

                }

            }

            //玩家获得坦克个数
            mPlayInfoData.mOwnGetCount = itemInfoList.Count;

            //检测是否有新增坦克
            int addTankID = AddTankCheck(mTankItemInfoList,itemInfoList);

            // Existing TankItemInfo objects are dropped, not updated. Anything that kept a
            // reference to an old entry no longer sees roster changes.
            mTankItemInfoList.Clear();
            mTankItemInfoList.AddRange(itemInfoList);
            mTankItemInfoList.AddRange(unlockInfoList);

            //玩家宝箱信息
            if (assets != null)
            {
                // Each chest with time left has its notification stopped and scheduled again,
                // keyed by chest id, so a refresh does not stack duplicates. Seconds are converted
                // to milliseconds: 90 seconds left gives 90000. Chests with 0 or fewer seconds get
                // no new notification and their old one is not stopped.
                for (int i = 0; i < assets.szChestList.Count; i++)
                {
                    if (assets.szChestList[i].iChestLeftSec > 0)
                    {
                        LMMonoSignleton<UnityNotificationManager>.GetInstance().Stop(assets.szChestList[i].iChestId);
                        LMMonoSignleton<UnityNotificationManager>.GetInstance().OneTime(
                        assets.szChestList[i].iChestId,
                        LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOTICFICATION_TITLE),
                        LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOTICFICATION_CONTEXT),
                        assets.szChestList[i].iChestLeftSec * 1000);
                    }

                }

            }

            if (isOpen == false)
            {
                EventArgs_MyTank _args2;
                _args2 = new EventArgs_MyTank();
                _args2.mCurTankID = mCurrentTankID;
                // Both lists are copied, so listeners cannot change the roster through the event
                // arguments.
                _args2.mEquipItemInfoList = new List<ShopItemInfo>();
                _args2.mEquipItemInfoList.AddRange(bagItemList);
                _args2.mTankItemInfoList = new List<TankItemInfo>();
                _args2.mTankItemInfoList.AddRange(mTankItemInfoList);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_MYTANK, _args2);
            }

            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SELECTTANKCHANGE, new EventArgs_SelectTankChange()
            {
                TankId = mCurrentTankID
            });//发送事件吧当前坦克id发给其他系统
            // Runs after the roster rebuild, so commander entries resolve against the new data.
            SetUseAllItemInfoList(assets.lstTankListCommander);
        }
        // Runs even when assets is null, raising the red-dot event from the current roster.
        GetTankIsCanUp();
    }

    int AddTankCheck(List<TankItemInfo> oldTankList,List<TankItemInfo> newTankList)
    {
        int returnValue = 0;
        if(oldTankList.Count<=0)
        {
             return returnValue;
        }

        for (int i = 0; i < newTankList.Count; i++)
        {
            bool bIsNew = true;

            for (int j = 0; j < oldTankList.Count; j++)
            {
                if (newTankList[i].mTankID == oldTankList[j].mTankID)
                {
                    bIsNew = false;
                }
            }
            if (bIsNew == true)
            {
                returnValue = newTankList[i].mTankID;
            }
        }

        return returnValue;
    }

    #endregion

    #region OnMyTankRecvPackage网络处理

    /// <summary>
    /// Dispatches on iCmd, and each branch reads only the reply field that belongs to its command.
    /// Command numbers not listed here are ignored.
    /// </summary>
    private void OnMyTankRecvPackage(SCMessage msg)
    {
        //请求资源
        if (msg.iCmd == 10042)
        {
            CMD_QUERY_ASSETS_SC _msg = msg.scQueryAssets;
            if (_msg != null)
            {
                if (_msg.iResult == 0)
                {
                    AccountAssets assets = _msg.assets;
                    if (assets != null)
                    {
                        // isOpen true suppresses the roster-refresh UI event, while the
                        // query-assets event below is still raised.
                        RefreshTankSystem(assets, true);
                    }
                    else
                    {
                        Debug.LogError("scQueryAssets.assets 为空！！！！");
                    }

                    // The follow-up query is sent after any successful result, even when the
                    // assets object was null.
                    CSMessage segment_msg = new CSMessage();
                    segment_msg.iCmd = 10018;
                    segment_msg.querySegment = new CMD_QUERY_SEGMENT_CS();
                    segment_msg.querySegment.accountInfo = LMMonoSignleton<LoginManager>.GetInstance().GetGameAccount();
                    PBNetworkWrapper.SendData(segment_msg);

                    EventArgs_QueryAssetsInfo _agrs;
                    _agrs = new EventArgs_QueryAssetsInfo();
                    _agrs.data = _msg;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_QUERY_ASSETS, _agrs);
                }
                else
                {
                    Debug.LogError("CMD_QUERY_ASSETS_SC 请求查询失败！！！！");
                }
            }

        }
        //更换坦克外形
        else if (msg.iCmd == 10043)
        {
            // Hides the tip before the result check, so it also goes away on failure.
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();

            CMD_SELECT_TANK_SC _msg = msg.scSelectTank;
            if (_msg != null)
            {
                if (_msg.iResult == 0)
                {
                    // This aliases the roster list, so the edits below change the stored entries
                    // directly. A tank id missing from the roster changes nothing, but the finish
                    // event is still raised.
                    List<TankItemInfo> tankItemInfoList = mTankItemInfoList;
                    for (int j = 0; j < tankItemInfoList.Count; j++)
                    {
                        if (tankItemInfoList[j].mTankID == _msg.iTankID)
                        {
                            tankItemInfoList[j].iCurSkin = _msg.iSkinId;//改变本地坦克皮肤id
                            tankItemInfoList[j].iCurShell = _msg.iShellId;//改变本地坦克换弹皮肤id

                            FenbeNex.TankItem tankItem = (FenbeNex.TankItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(_msg.iTankID);
                            // A 0 echoed back by the server becomes the table default, the same
                            // rule RefreshTankSystem applies.
                            if (tankItemInfoList[j].iCurSkin == 0 && tankItem != null)
                                tankItemInfoList[j].iCurSkin = tankItem.mTankDefaultSkinID;
                            if (tankItemInfoList[j].iCurShell == 0 && tankItem != null)
                                tankItemInfoList[j].iCurShell = tankItem.mTankDefaultShellID;
                            break;
                        }
                    }
                    // The screens that show the worn skin and shell redraw on this.
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_TANK_ATTACHMENT_WEARFINISH, null);
                }
                else
                {
                    Debug.LogError("CMD_SELECT_TANK 请求失败！！！！");
                }
            }

        }

        //装备坦克
        else if (msg.iCmd == 10044)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
        }
        //坦克升级
        else if (msg.iCmd == 10045)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();
        }
        //装填弹药
        else if (msg.iCmd == 10046)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();

            CMD_FILL_BULLET_SC _msg = msg.scFillTank;
            if (_msg != null)
            {
                if (_msg.iResult == 0)
                {
                    int diamond = _msg.iDiamond;
                    int gold = _msg.iGold;
                    EventArgs_RefreshProperty _args;
                    _args = new EventArgs_RefreshProperty();
                    _args.mDiamond = diamond;
                    _args.mGold = gold;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_PROPRERTY, _args);

                    //处理道具数量
                    int iTankID = _msg.iTankID;
                    // The count from the reply is passed to ChangeBagItemCount for the tank's
                    // skill item.
                    int iSpeicalCount = _msg.iSpeicalCount;
                    FenbeNex.TankItem tankItem = (FenbeNex.TankItem)LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(iTankID);
                    if (tankItem != null)
                    {
                        int itemID = tankItem.mSkillItem;
                        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                        // Without an actor or bag the handler returns here, so the three events
                        // below are not raised even though the fill succeeded.
                        if (actor == null)
                            return;

                        BagSystem bagSystem = actor.GetSubSystem<BagSystem>();
                        if (bagSystem == null)
                            return;

                        bagSystem.ChangeBagItemCount(itemID, iSpeicalCount);
                    }

                    EventArgs_MyTank _args2;
                    _args2 = new EventArgs_MyTank();
                    // Unlike the event raised in RefreshTankSystem, this one carries only the tank
                    // id with no lists.
                    _args2.mCurTankID = iTankID;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_REFRESH_MYTANK, _args2);

                    //发送坦克队列数据请求
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_SELECT_TANK, null);

                    EventArgs_Buy_ShopItem_Finish _args3;
                    _args3 = new EventArgs_Buy_ShopItem_Finish();
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, _args3);

                }
                else
                {
                    Debug.LogError("CMD_FILL_BULLET 请求失败！！！！");
                }
            }

        }
        //UI升级返回的协议
        else if (msg.iCmd == 12010)
        {
            if (LMMonoSignleton<UILogin>.GetInstanceWithoutCreate() != null)
                LMMonoSignleton<UILogin>.GetInstanceWithoutCreate().HiddenNetTips();

            CMD_TANK_PROP_UPGRADE_SC _msg = msg.scTankPropUpgrade;
            if (_msg != null)
            {
                if (_msg.iResult == 0)
                {
                    // A tank missing from the roster gets no local update, but the red-notice
                    // request and the UI event still go out.
                    TankItemInfo _info = GetTankItemInfo(_msg.iTankID);
                    if (_info != null)
                    {
                        // Types 1, 2 and 3 set one level each, and type 4 sets all three to the
                        // same new level. Any other type changes no level, only the chip count
                        // below.
                        if (_msg.iUpgradeType == 1)
                        {
                            _info.iHealthLv = _msg.iNewLv;
                        }
                        else if (_msg.iUpgradeType == 2)
                        {
                            _info.iCommonAttackLv = _msg.iNewLv;
                        }
                        else if (_msg.iUpgradeType == 3)
                        {
                            _info.iSuperSkillLv = _msg.iNewLv;
                        }
                        else if (_msg.iUpgradeType == 4)
                        {
                            _info.iHealthLv = _msg.iNewLv;
                            _info.iCommonAttackLv = _msg.iNewLv;
                            _info.iSuperSkillLv = _msg.iNewLv;
                        }


                        //碎片变化
                        _info.iHeroChip = _msg.iChip;
                    }

                    Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
                    if (actor != null)
                    {
                        PlayerSystem playerSystem = actor.GetSubSystem<PlayerSystem>();
                        if (playerSystem != null)
                        {
                            playerSystem.SendRedNoticeRequest();
                        }
                    }

                    //发送UI变化
                    EventArgs_PropLvUpEvent _args;
                    _args = new EventArgs_PropLvUpEvent();
                    _args.data = _msg;
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_UI_HERO_PROPERTY_UP, _args);
                }
                else
                {
                    Debug.LogError("CMD_TANK_PROP_UPGRADE 请求失败！！！！" + _msg.failReason);
                }
            }

        }
        //获取新坦克通知
        else if (msg.iCmd == 12041)
        {
            CMD_NOTIFY_TANKUNLOCK_SC _msg = msg.scNotifyTankunlock;
            if (_msg != null)
            {
                // The id is appended to the list even when it is already there. The roster itself
                // is not updated until a later asset refresh.
                WildRoleUnLockScript.UnLockTankList.Add(_msg.iTankID);
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_GLOBAL_ADD_MYTANK, new EventArgs_AddTankEvent() { mTankID = _msg.iTankID });
            }
        }
        //战斗中更换新坦克
        else if (msg.iCmd == 12042)
        {
            CMD_CHANGE_TANK_IN_BATTLE_SC _msg = msg.scChangeTankInBattle;
            if (_msg != null)
            {
                // A failed result is ignored without logging.
                if (_msg.iResult == 0)
                {
                    //此处需要发送事件换坦克模型
                    LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_CHANGE_TANK_IN_BATTLE, new EventArgs_ChangeTankInBattleEvent() { mTankID = _msg.iTankID });
                    // The preference key is the tank id written as a decimal string, for example
                    // "12", and the stored value is 1.
                    PlayerPrefs.SetInt(_msg.iTankID.ToString(), 1);//更坦克结构体中的角标对应
                }
            }
        }

    }
    #endregion
}
