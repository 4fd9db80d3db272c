/*
 * Draws one buff slot. A timed buff (iMaxTime above 0) shows a cooldown fill and whole seconds
 * left; an untimed one shows a +effect label. The icon is replaced only for a non-null, non-empty
 * name.
 */
using UnityEngine;

/// <summary>
//
/// 每个BuffItem对象
/// 
/// </summary>
public class UIBuffItem : MonoBehaviour {
    public UITextureInfo mTextureInfo;
    public UILabel mLabelEffect;
    public UISprite mSpriteCD;
    public UILabel mLabelTime;
    void OnDestroy()
    {
        mTextureInfo = null;
        mLabelEffect = null;
        mSpriteCD = null;
        mLabelTime = null;
    }
    public void SetDisplay(string strBuffIcon, int iTimeDsc, int iEffect, int iMaxTime)
    {
        if (iMaxTime > 0)
        {
            if (mLabelEffect.gameObject.activeSelf)
            {
                mLabelEffect.gameObject.SetActive(false);
            }
            if (!mSpriteCD.gameObject.activeSelf)
            {
                mSpriteCD.gameObject.SetActive(true);
            }
            // iTimeDsc and iMaxTime share units, and the label divides by 1000. Example: 4500 of
            // 10000 gives fill 0.45 and text 4, since integer division truncates.
            mSpriteCD.fillAmount = (float)(iTimeDsc / (float)iMaxTime);
            mLabelTime.text = (iTimeDsc / 1000).ToString();
        }
        else
        {
            if (!mLabelEffect.gameObject.activeSelf)
            {
                mLabelEffect.gameObject.SetActive(true);
            }
            if (mSpriteCD.gameObject.activeSelf)
            {
                mSpriteCD.gameObject.SetActive(false);
            }
            mLabelEffect.text = "+" + iEffect;
        }

        if (strBuffIcon != null && strBuffIcon.Length > 0)
        {
            mTextureInfo.SetDisplay(strBuffIcon, true, null);
        }
    }
}
