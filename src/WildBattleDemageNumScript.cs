/*
 * Shows one floating damage number. SetDisplay picks the scale and crit badge from the attribute
 * type, colours and writes the absolute value, then rewinds and replays the label's position and
 * alpha tweens. AnimationFinish hides the object and rewinds those tweens. OnDisable calls it, so
 * any deactivation leaves them ready for the next SetDisplay.
 */
using UnityEngine;
using System.Text;
using GSProto;

/// <summary>
/// 伤害飘字
/// </summary>
public class WildBattleDemageNumScript : MonoBehaviour
{
    public UILabel mLabelNum;
    public UISprite mSpriteCrit;

    private TweenPosition mTweenPosition;
    private TweenAlpha mTweenAlpha;
    private TweenScale mTweenCritScale;

    /// <summary>
    /// Cleared and refilled on each call rather than allocated anew.
    /// </summary>
    public StringBuilder mStrBuilder = new StringBuilder();

    void Start()
    {
        mTweenPosition = mLabelNum.GetComponent<TweenPosition>();
        mTweenAlpha = mLabelNum.GetComponent<TweenAlpha>();

        mTweenCritScale = mSpriteCrit.GetComponent<TweenScale>();
    }

    void OnDestroy()
    {
        mLabelNum = null;
        mStrBuilder = null;
        mTweenPosition = null;
        mTweenAlpha = null;
        mSpriteCrit = null;
        mTweenCritScale = null;
    }

   /// <summary>
   /// The tweens are fetched again here because Start has not run on an object that was never
   /// active. Self damage hides the object, but the text and tweens below are still set up.
   /// </summary>
   public void SetDisplay(int iNum , enClientAtt attType )
    {
        if (mTweenPosition == null)
        {
            mTweenPosition = mLabelNum.GetComponent<TweenPosition>();
        }

        if (mTweenAlpha == null)
        {
            mTweenAlpha = mLabelNum.GetComponent<TweenAlpha>();
        }

        if(mTweenCritScale == null)
        {
            mTweenCritScale = mSpriteCrit.GetComponent<TweenScale>();
        }

		mSpriteCrit.gameObject.SetActive(attType == enClientAtt.enClientAtt_HP_Damage_Crit);

        switch (attType)
        {
            case enClientAtt.enClientAtt_HP_Damage_Crit:
                mTweenCritScale.ResetToBeginning();
                mTweenCritScale.PlayForward();

                mLabelNum.transform.localScale = new Vector3( 0.8f , 0.8f , 0.8f );

                gameObject.SetActive(true);
                break;

            case enClientAtt.enClientAtt_HP_Damage_Self:
                gameObject.SetActive(false);
                break;
            default:
                mLabelNum.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
                gameObject.SetActive(true);
                break;
        }


        // Positive values are red. Zero and negative values are green and printed negated, so -120
        // shows "120" and 0 shows "0".
        if (iNum > 0)
        {
            mLabelNum.color = new Color(244.0f / 255.0f, 45.0f / 255.0f, 45.0f / 255.0f);
            mStrBuilder.Remove(0,mStrBuilder.Length);
            mStrBuilder.Append(iNum);
            mLabelNum.text = mStrBuilder.ToString();
        }
        else
        {
            mLabelNum.color = new Color(45.0f / 255.0f, 239.0f / 255.0f, 45.0f / 255.0f);
            mStrBuilder.Remove(0, mStrBuilder.Length);
            mStrBuilder.Append(-iNum);
            mLabelNum.text = mStrBuilder.ToString();
        }

        if(mTweenPosition != null)
        {
            mTweenPosition.ResetToBeginning();
            mTweenPosition.PlayForward();
        }

        if(mTweenAlpha != null)
        {
            mTweenAlpha.ResetToBeginning();
            mTweenAlpha.PlayForward();
        }
    }

    /// <summary>
    /// Disabling the tweens after rewinding keeps them from running when the object is next
    /// activated, until SetDisplay plays them again.
    /// </summary>
    public void AnimationFinish()
    {
        gameObject.SetActive(false);

        if (mTweenPosition != null)
        {
            mTweenPosition.ResetToBeginning();
            mTweenPosition.enabled = false;
        }

        if (mTweenAlpha != null)
        {
            mTweenAlpha.ResetToBeginning();
            mTweenAlpha.enabled = false;
        }
    }

    void OnDisable()
    {
        AnimationFinish();
    }
}
