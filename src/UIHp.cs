/*
 * Maintains a tank's health bar. SetDisplay scales the bar to current/max health and can flash it
 * yellow or red as health falls past two thirds and one third. When the value changes it animates
 * a trailing red bar, triggers a hit or buff effect and spawns a damage number. iCurHp remembers
 * the last shown value, so these effects run only on a change from a positive value. mColorState
 * starts each flash at most once per band. For the local player it also toggles a low-health pulse
 * below 40 percent.
 */
using GSProto;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIHp : MonoBehaviour
{
    public UISprite mHpSprite;
    public UISprite mLevelSprite;
    public GameObject mRedSprite;
    public UILabel mLabelHp;

    private StringBuilder fpsStringBuilder = new StringBuilder();
    /// <summary>
    /// Starts at 0, so the first SetDisplay only records the health and plays no change effects.
    /// </summary>
    private int iCurHp = 0;

    /// <summary>
    /// 是否开启变色
    /// </summary>
    public bool bOpenDiscolor = false;

    /// <summary>
    /// 正常颜色
    /// </summary>
    public Color mNormColor;

    /// <summary>
    /// 数组变色颜色
    /// </summary>
    public Color[] mDisColor;

    /// <summary>
    /// hp百分比
    /// </summary>
    public float mHpProportion = 0f;

    private ColorState mColorState = ColorState.Norm;
    private bool isDiscolor = false;

    /// <summary>
    /// The flash color chosen by SetDisplay before it starts setDisColor.
    /// </summary>
    private Color mChengeColor;

    private void OnDestroy()
    {
        mHpSprite = null;
        mLevelSprite = null;
        mLabelHp = null;
        mRedSprite = null;
    }

    /// <summary>
    /// The bar is hidden from the start in one game mode.
    /// </summary>
    private void Start()
    {
        if(LMMonoSignleton<LoginManager>.GetInstance().mGameSecondType == GameSecondType.GameSecondType_KillingDown && gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
        
    }


    /// <summary>
    /// Shows the flash color and then the normal color for time seconds each. After the cycle it
    /// repeats while mHpProportion stays at or below 0.666; otherwise it restores the normal color
    /// and ends. With time 0.1 one blink takes 0.2 s.
    /// </summary>
    IEnumerator setDisColor(UISprite UITexture, float time)
    {
        isDiscolor = true;
        UITexture.color = mChengeColor;
        yield return new WaitForSeconds(time);
        UITexture.color = mNormColor;
        yield return new WaitForSeconds(time);
        if (mHpProportion <= 0.666f)
        {
            // The restart is a separate coroutine; SetDisplay ends it with StopAllCoroutines.
            StartCoroutine(setDisColor(UITexture, time));
        }
        else
        {
            UITexture.color = mNormColor;
            isDiscolor = false;
            yield return false;
        }
    }


    public void SetDisplay(TankActor tankActor, enClientAtt attType,bool isOpenDiscolor = false)
    {
        if (tankActor != null)
        {
            int iCurHp = tankActor.GetHp();
            int iMaxHp = tankActor.GetMaxHp();

            if (iMaxHp > 0 && mHpSprite != null)
            {
                // Example: 300 of 1200 health gives an x scale of 0.25. When max health is 0 the
                // scale is left as it was.
                mHpSprite.transform.localScale = new Vector3(iCurHp / (float)iMaxHp, 1, 1);
            }

            if (bOpenDiscolor)
            {
                mHpProportion = iCurHp / (float)iMaxHp;
                // Bands: (0, 0.333] flashes mDisColor[1] every 0.1 s, and (0.333, 0.666] flashes
                // mDisColor[0] every 0.2 s. mDisColor therefore needs at least two entries.
                // Example: 300/1200 = 0.25 falls in the first band.
                if (0f < mHpProportion && mHpProportion <= 0.333f)
                {
                    if (mColorState != ColorState.DiscolorRed)
                    {
                        StopAllCoroutines();
                        mChengeColor = mDisColor[1];
                        StartCoroutine(setDisColor(mHpSprite, 0.1f));
                        mColorState = ColorState.DiscolorRed;
                    }
                }
                else if (0.333f < mHpProportion && mHpProportion <= 0.666f)
                {
                    if (mColorState != ColorState.DiscolorYellow)
                    {
                        StopAllCoroutines();
                        mChengeColor = mDisColor[0];
                        StartCoroutine(setDisColor(mHpSprite, 0.2f));
                        mColorState = ColorState.DiscolorYellow;
                    }
                }
                else
                {
                    // Proportions above 0.666, and exactly 0, return to the normal color. Stopping
                    // the coroutines also ends any pending restart of the flash.
                    if(mColorState != ColorState.Norm)
                    {
                        mHpSprite.color = mNormColor;
                        isDiscolor = false;
                        mColorState = ColorState.Norm;
                        StopAllCoroutines();
                    }
                }
            }

            if (iCurHp != this.iCurHp)
            {
                // A previous value of 0, on the first update or after death, skips the trailing
                // bar, effects and damage number.
                if (this.iCurHp > 0)
                {
                    mRedSprite.SetActive(true);
                    TweenScale tweenSc = mRedSprite.GetComponent<TweenScale>();

                    if (mRedSprite != null)
                    {
                        // The red bar tweens from its current scale to the new fraction, trailing
                        // the main bar, which jumped at once above.
                        tweenSc.from = mRedSprite.transform.localScale;
                        
                        if (iMaxHp > 0)
                        {
                            tweenSc.to = new Vector3(iCurHp / (float)iMaxHp, 1, 1);
                        }
                        else
                        {
                            tweenSc.to = new Vector3(0,1,1);
                        }

                        tweenSc.ResetToBeginning();
                        tweenSc.PlayForward();
                    }

                    if (this.gameObject.activeSelf)
                    {
                        // Dropping health counts as the hit case here, and the damage number gets
                        // the signed difference.
                        if (iCurHp - this.iCurHp < 0)
                        {
                            tankActor.BeHit();
                        }
                        else
                        {
                            // On a rise, the first buff with ID 13 gets its effect spawned at and
                            // parented to the tank, and a coroutine returns the effect to the pool
                            // 1.5 s later.
                            List<BuffInfo> lsBuff = tankActor.GetPlayerBuffList();
                            for (int i = 0; i < lsBuff.Count; i++)
                            {
                                if (lsBuff[i].iBuffID == 13)
                                {
                                    FenbeNex.BuffItem item = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(lsBuff[i].iBuffID);
                                    GameObject hurtEffect = TankActorManager.AllocObj(item.mEffectShow);
                                    if (hurtEffect != null)
                                    {
                                        hurtEffect.SetActive(true);
                                        hurtEffect.transform.position = tankActor.transform.position;
                                        hurtEffect.transform.parent = tankActor.transform;
                                        ParticleSystem particle = hurtEffect.GetComponent<ParticleSystem>();
                                        if (particle != null)
                                        {
                                            particle.Play();
                                        }
                                    }
                                    Coroutiner.StartCoroutine(ReleaseBuffEffect(hurtEffect, 1.5f));
                                    break;
                                }
                            }
                        }


                        // Example: health going from 800 to 650 shows -150.
                        LMMonoSignleton<DemageManager>.GetInstance().PlayBattleDemageNum(transform.position, iCurHp - this.iCurHp,attType);  
                    }
                }
            }

            if (tankActor.mLocalPlayer)
            {
                // Example: an x scale of 0.25 enables the alpha tween and the red state, while a
                // scale of exactly 0 does not.
                if (mHpSprite.transform.localScale.x < 0.4f && mHpSprite.transform.localScale.x > 0)
                {
                    TweenAlpha twenAlpha = mHpSprite.GetComponent<TweenAlpha>();
                    if (twenAlpha != null)
                    {
                        twenAlpha.enabled = true;
                    }

                    tankActor.SetRedHpState(true);
                }
                else
                {
                    mHpSprite.alpha = 1;
                    TweenAlpha twenAlpha = mHpSprite.GetComponent<TweenAlpha>();
                    if (twenAlpha != null)
                    {
                        twenAlpha.enabled = false;
                    }
                    tankActor.SetRedHpState(false);
                }
            }

            if (fpsStringBuilder == null)
            {
                fpsStringBuilder = new StringBuilder();
            }
            // Clears and refills the single builder each call instead of creating a new one.
            fpsStringBuilder.Remove(0, fpsStringBuilder.Length);
            fpsStringBuilder.Append(iCurHp);

            mLabelHp.text = fpsStringBuilder.ToString();

            // Stored last, because every comparison above needs the previous value.
            this.iCurHp = iCurHp;
        }
    }

    public void RedHpFinish()
    {
        // Hides the trailing red bar that SetDisplay showed when health changed.
        mRedSprite.SetActive(false);
    }

    /// <summary>
    /// 自己被目标
    /// </summary>
    public void SetTarget()
    {
        if (mHpSprite != null)
        {
            mHpSprite.spriteName = "battle_hp_red";
        }

        if (mLevelSprite != null)
        {
            mLevelSprite.spriteName = "zd_di5";
        }
    }


    public void SetAttack()
    {
        if (mHpSprite != null)
        {
            mHpSprite.spriteName = "battle_hp_blue";
        }

        if (mLevelSprite != null)
        {
            mLevelSprite.spriteName = "zd_di6";
        }
    }

    /// <summary>
    /// Waits the given time, then returns the effect to the pool unless it was destroyed in the
    /// meantime.
    /// </summary>
    private IEnumerator ReleaseBuffEffect(GameObject effect, float time)
    {
        yield return new WaitForSeconds(time);
        if (effect == null)
            yield break;
        TankActorManager.ReleaseObj(effect);
    }
}
