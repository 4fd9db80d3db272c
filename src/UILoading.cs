/*
 * Runs the loading screen. When GameManager reports the first-fight guide as not open, Start shows
 * the guide panel instead of the login background. Otherwise it sets the background texture on
 * login loads, fills the tip and version labels, and clears mIsLogin. SetDisplay picks a random
 * tip on login and stores its index in GameManager, and later loads reuse that stored index.
 */
using System;
using UnityEngine;

public class UILoading : MonoBehaviour
{
	public UILabel mTips;

	public UILabel mVersion;

	public UITextureInfo mTextureInfo;

	public GameObject mJuhua;

	public GameObject mLoginBkg;

	public GameObject mGuideR;

	/// <summary>
	/// Cleared at the end of Start's normal path; from then on SetDisplay reuses the stored tip
	/// index.
	/// </summary>
	public bool mIsLogin = true;

	private void OnDestroy()
	{
		this.mTips = null;
		this.mVersion = null;
		this.mTextureInfo = null;
		this.mJuhua = null;
		this.mGuideR = null;
		this.mLoginBkg = null;
	}

	private void Start()
	{
		if (!LMMonoSignleton<GameManager>.GetInstance().GetGuideOpen(enGuideOpen.enGuideOpen_Type_FirstFight))
		{
			if (this.mGuideR != null)
			{
				this.mGuideR.SetActive(true);
			}
			if (this.mLoginBkg != null)
			{
				this.mLoginBkg.SetActive(false);
			}
		}
		else
		{
			if (this.mIsLogin)
			{
				this.mTextureInfo.SetDisplay("bj_1", false, null);
			}
			this.SetDisplay();
			if (this.mGuideR != null)
			{
				this.mGuideR.SetActive(false);
			}
			if (this.mLoginBkg != null)
			{
				this.mLoginBkg.SetActive(true);
			}
			this.mIsLogin = false;
		}
	}

	public void SetDisplay()
	{
		base.gameObject.SetActive(true);
		int tipCount = 9;
		int iLoadTextIndex = 0;
		Debug.Log("mIsLogin " + this.mIsLogin);
		if (this.mIsLogin)
		{
			// Random.Range with int arguments excludes the upper bound, so the index runs from 0
			// to 8.
			iLoadTextIndex = UnityEngine.Random.Range(0, tipCount);
			LMMonoSignleton<GameManager>.GetInstance().iLoadTextIndex = iLoadTextIndex;
		}
		else
		{
			iLoadTextIndex = LMMonoSignleton<GameManager>.GetInstance().iLoadTextIndex;
		}
		if (this.mTips != null)
		{
			// The key is the enLanguage value 300 plus the index; for example, index 4 gives 304.
			this.mTips.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)(300 + iLoadTextIndex));
		}
		if (this.mVersion != null)
		{
			this.mVersion.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_VERSION) + " " + BuildSystemConfig.BUILD_VERSION;
		}
	}
}
