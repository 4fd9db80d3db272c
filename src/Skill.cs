/*
 * Holds one skill of an entity: its ids and config, the action list loaded from the skill's XML
 * asset, and a stored cooldown. Init deserializes the asset named after mSkillID into
 * CActionSaveBase and copies its actions, and UseSkill sends CMD_USE_SKILL to the server.
 */
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;
using GSProto;

public class Skill
{
    public Entity mMaster;
    public int mSkillID;
    public int mSkillItemID;
    public FenbeNex.SkillItem mSkillCfg;
    private List<CAction> mActionList = new List<CAction>();
    private int mCDTime = 0;

    public Skill()
    {

    }

    /// <summary>
    /// mSkillCfg and mSkillID must be set before Init. Actions load only when mUseSkill is above 0
    /// and the asset is found. Always returns true.
    /// </summary>
    public bool Init(Entity master)
    {
        mMaster = master;

        if (mSkillCfg.mUseSkill > 0)
        {
            string filename = mSkillID + "_SKILL_BYTE";
            TextAsset text = AssetBundleMgr.GetAssetObject(enResType.enResType_SkillBytes, filename) as TextAsset;
            if (text != null)
            {
                // The list is cleared before copying, so a second Init does not duplicate actions.
                mActionList.Clear();
                XmlSerializer s = new XmlSerializer(typeof(CActionSaveBase));
                CActionSaveBase actionBase = s.Deserialize(new MemoryStream(text.bytes)) as CActionSaveBase;
                if (actionBase != null)
                {
                    for (int i = 0; i < actionBase.mActionList.Count; i++)
                    {
                        mActionList.Add(actionBase.mActionList[i]);
                    }
                }
            }
        }

        return true;
    }

    public List<CAction> GetActionList()
    {
        // Returns the internal list itself, so a caller's changes affect the skill.
        return mActionList;
    }

    public void UseSkill(Vector3 pos, float fMovement)
    {
        CSMessage msg = new CSMessage();
        msg.iCmd = (int)GAMECMD.CMD_USE_SKILL;
        msg.useSkill = new CMD_USE_SKILL_CS();
        msg.useSkill.iSkillID = mSkillID;
        GSProto.PBVector3 vec = new GSProto.PBVector3();
        vec.x = pos.x;
        vec.y = pos.y;
        vec.z = pos.z;
        msg.useSkill.pos = vec;
        msg.useSkill.shootRotation = fMovement;
        PBNetworkWrapper.SendData(msg, false);
    }
    /// <summary>
    /// The cooldown is only stored and returned here, not counted down.
    /// </summary>
    public void SetCDTime(int iCDTime)
    {
        mCDTime = iCDTime;
    }
    public int GetCDTime()
    {
        return mCDTime;
    }
}
