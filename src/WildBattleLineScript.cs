/*
 * Shows aiming guides around the local tank while the player aims a normal attack or an active
 * skill. SetDisplay must run first: it hides every guide, caches the two on-battle skill items and
 * reads the gun offset that is added to the range of every straight guide. SetAttackHelp and
 * SetSkillHelp each hide all guides, then show the one chosen by the item's mHelpLineType: 1 and 4
 * are uniformly scaled sprites, 2 is a stretched bar and 3 is a parabolic arc to the click point.
 * A skill guide also starts a repeating ReSetTime timer, which hides everything through SetNormal
 * after a few ticks.
 */
using UnityEngine;
using FenbeNex;

public class WildBattleLineScript : MonoBehaviour {

    public GameObject mHelpLine1;
    public GameObject mHelpLine2;
    /// <summary>
    /// Arc guides are moved through SetTargetPosition and SetTargetScale rather than through their
    /// transform; 3 and 6 serve the attack slot and 9 the skill slot.
    /// </summary>
    public WildBattleParabolicScript mHelpLine3;
    public GameObject mHelpLine5;
    public WildBattleParabolicScript mHelpLine6;
    public GameObject mHelpLine8;
    public WildBattleParabolicScript mHelpLine9;
    public GameObject mHelpLine10;

    private SkillItem attackItem;
    private SkillItem skillItem;

    /// <summary>
    /// Ticks left before ReSetTime hides the guides. It starts at 2 and is set to 1 after each
    /// expiry, and SetSkillHelp does not reset it. The first skill guide therefore lasts about 2.5
    /// s (ticks at 0.5, 1.5 and 2.5 s) and later ones about 1.5 s. A call that lands mid-countdown
    /// continues the old count.
    /// </summary>
    private int iReSetTime = 2;

    /// <summary>
    /// X part of the tank's gun point, added to the attack range in every straight guide's scale;
    /// it stays 0 until SetDisplay finds a tank item.
    /// </summary>
    private float fTankGunOffsetX;

    public WildBattleLineScript()
	{
		
	}

    /// <summary>
    /// 初始化辅助瞄准
    /// </summary>
    public void SetDisplay()
    {
        mHelpLine1.SetActive(false);
        mHelpLine2.SetActive(false);
        mHelpLine3.gameObject.SetActive(false);

        mHelpLine5.SetActive(false);
        mHelpLine6.gameObject.SetActive(false);

        mHelpLine8.SetActive(false);
        mHelpLine9.gameObject.SetActive(false);

        mHelpLine10.SetActive(false);

        // Read by SetAttackHelp and SetSkillHelp. If either item is null, the matching method only
        // hides guides.
        attackItem = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(true);
        skillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
		
		FenbeNex.TankItem tItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(TankActorManager.GetLocalPlayer().GetTankID());
		if (tItem != null)
		{
			// mGunPoint is '#'-separated and only its first field is parsed. Invariant culture
			// makes '.' the decimal mark on any locale, and a malformed field makes float.Parse
			// throw.
			fTankGunOffsetX = float.Parse(tItem.mGunPoint.Split('#')[0], System.Globalization.CultureInfo.InvariantCulture);
		}
        
    }

    private void ReSetTime()
    {
        // Called by InvokeRepeating from SetSkillHelp every second after a 0.5 s delay. It counts
        // down, and on the tick after reaching 0 it stops the timer and hides everything.
        if (iReSetTime > 0)
        {
            --iReSetTime;
        }
        else
        {
            iReSetTime = 1;
            // CancelInvoke with no arguments stops every pending Invoke on this component, not
            // only ReSetTime.
            CancelInvoke();
            SetNormal();
        }
    }

    /// <summary>
    /// 打开攻击被动，第一槽位辅助瞄准显示
    /// </summary>
    public void SetAttackHelp(bool bIsUse,Vector3 clickPos)
    {
        // Every guide is hidden first so only the one picked below stays visible. No timer starts
        // here, so the guide stays until the next call, or until a still-pending ReSetTime from a
        // skill guide calls SetNormal.
        mHelpLine1.SetActive(false);
        mHelpLine2.SetActive(false);
        mHelpLine3.gameObject.SetActive(false);

        mHelpLine5.SetActive(false);
        mHelpLine6.gameObject.SetActive(false);

        mHelpLine8.SetActive(false);
        mHelpLine9.gameObject.SetActive(false);

        mHelpLine10.SetActive(false);

        TankActor tankActor = TankActorManager.GetLocalPlayer();
        // Direction from the local tank to the click, falling back to this object's position when
        // there is no local player. y is zeroed so the guide stays flat once assigned to
        // transform.forward.
        Vector3 lookPos = clickPos - this.transform.position;
        if (tankActor != null)
        {
            lookPos = clickPos - tankActor.transform.position;
        }
        lookPos.y = 0.0f;

        if (attackItem != null)
        {
            if (attackItem.mHelpLineType == 1)
            {
                SpriteRenderer mSprite = mHelpLine1.GetComponentInChildren<SpriteRenderer>();
                if (bIsUse)
                {
                    // White when the attack can be used and pale red when it cannot; type 4 uses
                    // the same colour rule.
                    mSprite.color = new Color(1, 1, 1);
                }
                else
                {
                    mSprite.color = new Color(1, 0.5f, 0.5f);
                }

                mHelpLine1.transform.forward = lookPos;
                // Uniform scale of (range + gun offset) / 7; for example, range 12 and offset 2
                // give 2 on every axis.
                mHelpLine1.transform.localScale = new Vector3((attackItem.mAttackRange + fTankGunOffsetX) / 7, (attackItem.mAttackRange + fTankGunOffsetX) / 7, (attackItem.mAttackRange + fTankGunOffsetX) / 7);
                mHelpLine1.SetActive(true);
            }
            else if (attackItem.mHelpLineType == 2)
            {
                // Type 2 uses separate objects for the usable and unusable states instead of
                // recolouring. Width stays 2, while y and z grow with range + offset.
                if (bIsUse)
                {
                    mHelpLine2.transform.forward = lookPos;
                    mHelpLine2.transform.localScale = new Vector3(2, attackItem.mAttackRange + fTankGunOffsetX, attackItem.mAttackRange + fTankGunOffsetX);
                    mHelpLine2.SetActive(true);
                }
                else
                {
                    mHelpLine5.transform.forward = lookPos;
                    mHelpLine5.transform.localScale = new Vector3(2, attackItem.mAttackRange + fTankGunOffsetX, attackItem.mAttackRange + fTankGunOffsetX);
                    mHelpLine5.SetActive(true);
                }
            }
            else if (attackItem.mHelpLineType == 3)
            {
                if (bIsUse)
                {
                    // The arc ends at the click point, and its end marker is scaled from
                    // mDamageRange rather than from mAttackRange or the gun offset.
                    mHelpLine3.gameObject.SetActive(true);
                    mHelpLine3.SetTargetPosition(clickPos);
                    mHelpLine3.SetTargetScale(attackItem.mDamageRange);
                }
                else
                {
                    mHelpLine6.gameObject.SetActive(true);
                    mHelpLine6.SetTargetPosition(clickPos);
                    mHelpLine6.SetTargetScale(attackItem.mDamageRange);
                }
            }
            else if (attackItem.mHelpLineType == 4)
            {
                SpriteRenderer mSprite = mHelpLine10.GetComponentInChildren<SpriteRenderer>();
                if (bIsUse)
                {
                    mSprite.color = new Color(1, 1, 1);
                }
                else
                {
                    mSprite.color = new Color(1, 0.5f, 0.5f);
                }

                mHelpLine10.transform.forward = lookPos;
                mHelpLine10.transform.localScale = new Vector3((attackItem.mAttackRange + fTankGunOffsetX) / 7, (attackItem.mAttackRange + fTankGunOffsetX) / 7, (attackItem.mAttackRange + fTankGunOffsetX) / 7);
                mHelpLine10.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 释放主动技能，第二槽位辅助瞄准显示
    /// </summary>
    public void SetSkillHelp(bool bIsUse, Vector3 clickPos)
    {
        // Restarts the countdown. Earlier timers are cancelled so only one ReSetTime repeat runs,
        // with its first tick after 0.5 s and then one every 1 s.
        CancelInvoke();
        InvokeRepeating("ReSetTime", 0.5f, 1.0f);

        mHelpLine1.SetActive(false);
        mHelpLine2.SetActive(false);
        mHelpLine3.gameObject.SetActive(false);

        mHelpLine5.SetActive(false);
        mHelpLine6.gameObject.SetActive(false);

        mHelpLine8.SetActive(false);
        mHelpLine9.gameObject.SetActive(false);

        mHelpLine10.SetActive(false);

        // Unlike the attack guide, the direction here is always measured from this object, not
        // from the local tank.
        Vector3 lookPos = clickPos - this.transform.position;
        lookPos.y = 0.0f;

        if (skillItem != null)
        {
            if (skillItem.mHelpLineType == 1)
            {
                // Skill guides appear only when bIsUse is true. Otherwise every guide stays hidden
                // and only the timer runs.
                if (bIsUse)
                {
                    SpriteRenderer mSprite = mHelpLine1.GetComponentInChildren<SpriteRenderer>();
                    // The skill slot reuses mHelpLine1 and mHelpLine10 tinted yellow (red 1, green
                    // 232/255, blue 0), so whichever method ran last decides their colour.
                    mSprite.color = new Color(1, 232 / 255f, 0);

                    mHelpLine1.transform.forward = lookPos;
                    mHelpLine1.transform.localScale = new Vector3((skillItem.mAttackRange + fTankGunOffsetX) / 7, (skillItem.mAttackRange + fTankGunOffsetX) / 7, (skillItem.mAttackRange + fTankGunOffsetX) / 7);
                    mHelpLine1.SetActive(true);
                }
            }
            else if (skillItem.mHelpLineType == 2)
            {
                if (bIsUse)
                {
                    // The skill bar has its own object, mHelpLine8, with the same shape as the
                    // attack bar: width 2 and depth (range + offset).
                    mHelpLine8.transform.forward = lookPos;
                    mHelpLine8.transform.localScale = new Vector3(2, skillItem.mAttackRange + fTankGunOffsetX, skillItem.mAttackRange + fTankGunOffsetX);
                    mHelpLine8.SetActive(true);
                }
            }
            else if (skillItem.mHelpLineType == 3)
            {
                if (bIsUse)
                {
                    mHelpLine9.gameObject.SetActive(true);
                    mHelpLine9.SetTargetPosition(clickPos);
                    mHelpLine9.SetTargetScale(skillItem.mDamageRange);
                }
            }
            else if (skillItem.mHelpLineType == 4)
            {
                if (bIsUse)
                {
                    SpriteRenderer mSprite = mHelpLine10.GetComponentInChildren<SpriteRenderer>();
                    mSprite.color = new Color(1, 232 / 255f, 0);

                    mHelpLine10.transform.forward = lookPos;
                    mHelpLine10.transform.localScale = new Vector3((skillItem.mAttackRange + fTankGunOffsetX) / 7, (skillItem.mAttackRange + fTankGunOffsetX) / 7, (skillItem.mAttackRange + fTankGunOffsetX) / 7);
                    mHelpLine10.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 所有辅助隐藏
    /// </summary>
    public void SetNormal()
    {
        // Hides every guide; ReSetTime calls this on expiry.
        mHelpLine1.SetActive(false);
        mHelpLine2.SetActive(false);
        mHelpLine3.gameObject.SetActive(false);

        mHelpLine5.SetActive(false);
        mHelpLine6.gameObject.SetActive(false);

        mHelpLine8.SetActive(false);
        mHelpLine9.gameObject.SetActive(false);

        mHelpLine10.SetActive(false);
    }

    void OnDestroy()
    {
        mHelpLine1 = null;
        mHelpLine2 = null;
        mHelpLine3 = null;

        mHelpLine5 = null;
        mHelpLine6 = null;

        mHelpLine8 = null;
        mHelpLine9 = null;

        attackItem = null;
        skillItem = null;

        // Stops any pending ReSetTime repeat.
        CancelInvoke();
    }
}
