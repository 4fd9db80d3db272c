using UnityEngine;

/// <summary>
/// What a skill use needs to play its actions: who casts it (tank id, handle, object), which
/// skill, where it lands and which way it faces.
/// </summary>
public class SkillEffectCtx
{
    public int mTankID;
    public int mTankHandleID;
    public int mSkillID;
    public Skill mSkill;
    public GameObject mTankObj;
    public Vector3 mPos;
    public Quaternion mQuaternion;
    public float fShootRotation;
}
