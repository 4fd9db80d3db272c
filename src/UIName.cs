using UnityEngine;
using GSProto;

/// <summary>
/// Name plate over a tank in battle: nickname coloured by side, level, health bar, revenge kill
/// count and the most-kills mark.
/// </summary>
public class UIName : MonoBehaviour
{
    public UILabel mLabelName;
    public UILabel mLabelLevel;
    public UILabel mLabelReKill;
    public UIHp mHp;
    public GameObject mMaxKillObj;
    /// <summary>
    /// Where the level label stands while the health bar shows, and while it is hidden.
    /// </summary>
    public Transform mLevelPosHp;
    public Transform mLevelPosNoHp;
    /// <summary>
    /// Name colour per room side (0 red, 1 blue); a side without an entry keeps the label colour.
    /// </summary>
    public Color[] mSideColors;

    private int mHandleID = 0;

    public void SetHandleID(int iHandleID)
    {
        mHandleID = iHandleID;
    }

    public void SetSide(int iSide)
    {
        if (mSideColors != null && iSide >= 0 && iSide < mSideColors.Length)
        {
            mLabelName.color = mSideColors[iSide];
        }
    }

    public void SetDisplay(string strName, TankActor tankActor, int iReKillCount, bool bMaxKill, bool bShowHp)
    {
        mLabelName.text = strName;
        SetReKillCount(iReKillCount);
        SetMaxKill(bMaxKill);
        SetHpShow(bShowHp);
        SetLevelPos(!bShowHp);
        SetHpChange(enClientAtt.enClientAtt_HP, tankActor);
    }

    public void SetLevel(int iLevel)
    {
        mLabelLevel.text = iLevel.ToString();
    }

    public void SetLevelPos(bool bNoHp)
    {
        Transform pos = bNoHp ? mLevelPosNoHp : mLevelPosHp;
        if (pos != null)
        {
            mLabelLevel.transform.localPosition = pos.localPosition;
        }
    }

    public void SetHpShow(bool bShow)
    {
        if (mHp != null)
        {
            mHp.gameObject.SetActive(bShow);
        }
    }

    /// <summary>
    /// A health or level change of the tank: the bar follows its health, the label its level.
    /// </summary>
    public void SetHpChange(enClientAtt attType, TankActor tankActor)
    {
        if (tankActor == null)
        {
            return;
        }
        if (mHp != null)
        {
            mHp.SetDisplay(tankActor, attType);
        }
        if (attType == enClientAtt.enClientAtt_Level)
        {
            SetLevel(tankActor.GetTankLevel());
        }
    }

    /// <summary>
    /// Puts the health bar back to full, for the next life.
    /// </summary>
    public void RetHp()
    {
        if (mHp != null && mHp.mHpSprite != null)
        {
            mHp.mHpSprite.transform.localScale = Vector3.one;
        }
    }

    public void SetReKillCount(int iReKill)
    {
        mLabelReKill.gameObject.SetActive(iReKill > 0);
        mLabelReKill.text = iReKill.ToString();
    }

    public void SetMaxKill(bool bMaxKill)
    {
        mMaxKillObj.SetActive(bMaxKill);
    }
}
