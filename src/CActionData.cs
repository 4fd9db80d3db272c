using UnityEngine;

/// <summary>
/// Input of one skill action step, filled from the SkillEffectCtx for each action.
/// </summary>
public class CActionData
{
    public GameObject mMainObj;
    public int mTankID;
    public int mTankHandleID;
    public int mSKillID;
    public Vector3 mEndPos;
    public Quaternion mQuaternion;
    public bool mNeedRotation;
}
