/*
 * Tracks the player's commander-tank state for a level and exchanges it with the server over
 * protobuf messages. Create subscribes OnCommanderSysRecvPackage to PBNetworkWrapper and Release
 * unsubscribes it. The send methods build CSMessage requests, and the replies arrive later in that
 * handler. A successful use reply moves the pending nextTankCommander into the used slot of
 * tankCommanderList and records that slot in index. It then takes a new pending tank and the
 * energy value from the server, and raises a global event so other code can refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using ProtoBuf;
using GSProto;

/// <summary>
/// 指挥官系统
/// </summary>
public class CommanderSystem : EntitySubSystem
{
    //当前能量值
    public int curEnergy;
    //本次能量变化
    public float changeEnergy;

    //指挥官系统列表
    public List<GSProto.TankInfoCommander> tankCommanderList = new List<GSProto.TankInfoCommander>();

    /// <summary>
    /// Tank waiting to fill the slot that the next successful use reply frees; the server's reply
    /// replaces it on each success.
    /// </summary>
    public GSProto.TankInfoCommander nextTankCommander = new GSProto.TankInfoCommander();
    
    //天赋技能列表
    public List<GSProto.SkillInfo> talentSkillList = new List<GSProto.SkillInfo>();

    /// <summary>
    /// Slot indices confirmed by the server, in reply order; Add does no duplicate check, so a
    /// repeated index is stored again.
    /// </summary>
    public List<int> index = new List<int>();

    public int chooseIndex = -1;

    public override bool Create(Entity master, object createCtx)
    {
        mMaster = master;
        // Removing before adding keeps a repeated Create from subscribing the handler twice, which
        // would apply each reply twice.
        PBNetworkWrapper.RemoveRecvEvent("OnCommanderSysRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnCommanderSysRecvPackage;
        PBNetworkWrapper.AddRecvEvent("OnCommanderSysRecvPackage");
        PBNetworkWrapper.mRecvEvent += OnCommanderSysRecvPackage;
        return true;
    }

    public override void Release()
    {
        PBNetworkWrapper.RemoveRecvEvent("OnCommanderSysRecvPackage");
        PBNetworkWrapper.mRecvEvent -= OnCommanderSysRecvPackage;
    }

    //进入关卡 请求特战载具 请求类型 cmd id 12037
    //指挥官坦克ID iTankID
    //指挥官坦克部署时的坐标  vPos
    //部署指挥官坦克的索引列表请求    index
    public void SendUseCommanderTankReq(int iTankID, Vector3 vPos, int index)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_USE_COMMANDER_TANK;
        msg.csUseCommanderTank = new CMD_USE_COMMANDER_TANK_CS();
        msg.csUseCommanderTank.tankCommander = new TankInfoCommander();
        msg.csUseCommanderTank.tankCommander.iTankID = iTankID;
        msg.csUseCommanderTank.tankPos = new GSProto.PBVector3();
        msg.csUseCommanderTank.tankPos.x = vPos.x;
        msg.csUseCommanderTank.tankPos.y = vPos.y;
        msg.csUseCommanderTank.tankPos.z = vPos.z;
        msg.csUseCommanderTank.iIndex = index;
        PBNetworkWrapper.SendData(msg, false);
    }

    //保存指挥官坦克配置 cmd id 12036
    //指挥官坦克配置表    lstTankListCommander
    public void SendSaveTankReq(List<TankInfoCommander> lstTankListCommander)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_SAVE_COMMANDER_TANK;
        msg.csSaveCommanderTank = new CMD_SAVE_COMMANDER_TANK_CS();
        msg.csSaveCommanderTank.lstTankListCommander.AddRange(lstTankListCommander);
        PBNetworkWrapper.SendData(msg, false);
    }

    void OnCommanderSysRecvPackage(SCMessage msg)
    {
        if (msg.iCmd == (int)GAMECMD.CMD_USE_COMMANDER_TANK)
        {
            if (msg.scUseCommanderTank.iResult == 0)
            {
                index.Add(msg.scUseCommanderTank.iIndex);
                // This must run before nextTankCommander is overwritten on the next line, so the
                // slot gets the old pending tank; an iIndex outside tankCommanderList throws.
                tankCommanderList[msg.scUseCommanderTank.iIndex] = nextTankCommander;
                nextTankCommander = msg.scUseCommanderTank.nextTankCommander;
                curEnergy = msg.scUseCommanderTank.iEnergy;
               
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK, null);
            }
            else
            {
                // On failure no state changes; only the slot index is passed with the event.
                LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_USE_COMMANDER_TANK_FAIL, msg.scUseCommanderTank.iIndex);
               
            }
        }

        if (msg.iCmd == (int)GAMECMD.CMD_NOTIFY_COMMANDER_DOUBLE_ENERGY)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, msg.scNotifyCommanderDoubleEnergy.iResumeTimeForEnergy);
        }
    }
}
