/*
 * Draws one skill cell in a locked or unlocked state from a SkillItemInfo. It keeps that info so
 * the cell can be redrawn after the skill is learned or unlocked. SetDisPlay must run before
 * Refresh or ShowmConsumeObj, since both read the stored info.
 */
using UnityEngine;

public class TankSkillItemScript : LMBaseCellScript
{
    /// <summary>
    /// uitexture脚本边框
    /// </summary>
    public UITextureInfo mTextureBorder;
    public UISprite mSpriteBgLight;
    public UITextureInfo mUnLockTextureBorder;
    public UILabel mLabelName;
    /// <summary>
    /// 附加属性
    /// </summary>
    public UILabel mLabelAddAttributeNum;
    /// <summary>
    /// 属性上限
    /// </summary>
    public UILabel mLabelCapNum;
    /// <summary>
    /// 等级数量
    /// </summary>
    public UILabel mLabelLevelNum;
    /// <summary>
    /// 等级数量滚动条
    /// </summary>
    public UIProgressBar mProgressBar;
    /// <summary>
    /// uitexture脚本
    /// </summary>
    public UITextureInfo mTextureInfo1;
    public UITextureInfo mTextureInfo2;
    public GameObject mArrowObj;
    public CardTag_Type mTag;
    public UILabel mLabelCost;
    public UILabel mConsumeLabel;
    public GameObject mUnLockObj;
    public GameObject mLockObj;
    public GameObject mConsumeObj;
    public UIProgressBar mProgressChipValue;
    public SkillItemInfo mSkillItemInfo;
    private int mIndex;

    /// <summary>
    /// 信息
    /// </summary>
    public int iSkillID;

    public bool bIsBuy = false;

	/// <summary>
	/// A null info leaves the cell and the stored ID and info unchanged. An owned skill shows the
	/// unlocked group with its name, consume cost, art in mTextureInfo1 and a formatted level.
	/// Other skills hide that group, put the art in mTextureInfo2 and show the lock object. Both
	/// border textures are set in either case.
	/// </summary>
	public void SetDisPlay(SkillItemInfo SkillItemInfo, bool IsFromRole = false)
	{
		if (SkillItemInfo != null)
		{
			if (SkillItemInfo.mIsGet)
			{
				mUnLockObj.SetActive(true);
				mLabelName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(SkillItemInfo.mNameLocID);
				if (mConsumeLabel != null)
				{
					mConsumeLabel.text = SkillItemInfo.mConsume.ToString();
				}

				mTextureInfo1.SetDisplay(SkillItemInfo.mUIArtName);
				mLabelLevelNum.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_HERO_LEVEL_DES), SkillItemInfo.mSkillLevel.ToString());
			}
			else
			{
				mUnLockObj.SetActive(false);
				mTextureInfo2.SetDisplay(SkillItemInfo.mUIArtName);
				if (mLockObj != null)
				{
					mLockObj.SetActive(true);
				}

			}

			mTextureBorder.SetDisplay(SkillItemInfo.mBorderName);
			mUnLockTextureBorder.SetDisplay(SkillItemInfo.mBorderName);
			this.iSkillID = SkillItemInfo.mSkillID;
			this.mSkillItemInfo = SkillItemInfo;
		}
	}

	/// <summary>
	/// 学习或者解锁之后改变ui
	/// </summary>
	public void Refresh()
	{
		// Redraws from the stored info with IsFromRole at its default; before any SetDisPlay call
		// this does nothing, because the stored info is null.
		SetDisPlay(mSkillItemInfo);
	}

	public void ShowmConsumeObj(bool isShow = false)
	{
		if (mConsumeLabel != null && mConsumeObj != null)
		{
			// Reads the stored info without a null check, and does nothing unless both the label
			// and its object are assigned; the default argument hides the object.
			mConsumeLabel.text = mSkillItemInfo.mConsume.ToString();
			mConsumeObj.SetActive(isShow);
		}
	}

    void OnDestroy()
    {
        mProgressBar = null;
        mTextureBorder = null;
        mLabelName = null;
        mLabelAddAttributeNum = null;
        mLabelCapNum = null;
        mLabelLevelNum = null;
        mTextureInfo1 = null;
        mTextureInfo2 = null;
        mLabelCost = null;
        mConsumeLabel = null;
        mUnLockObj = null;
        mLockObj = null;
        mUnLockTextureBorder = null;
        mProgressChipValue = null;
        mSpriteBgLight = null;
        mArrowObj = null;
        mSkillItemInfo = null;
        mConsumeObj = null;
    }
}
