/*
 * Runs a star-rating dialog. SetDisplay resets the stars and localized texts and subscribes to
 * each star item. A star click lights stars up to and including the clicked one. The top two
 * ratings show a store-rating panel with a link. Lower ratings show a comment box whose submit
 * posts the rating, language, comment and build version to a feedback URL. After a submit,
 * mIsComment blocks further star clicks and submits for the rest of this object's life.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIEvaluate : MonoBehaviour
{
	public UILabel mTitle;
	public UIInput mInput;
	public UIEvaluateItem[] mEvaluateItemArray;
	public UILabel mBtnLabel;
	public GameObject mComment;
	public GameObject mOK;
	public UILabel mFeedbackLabel;
	public UILabel mOkLabel;
	public UILabel mContentLabel;

	public UILabel mPreInputLabel;

	public GameObject mStore;
	public UIButton mCommentBtn;
	public UILabel mStoreTitleLabel;
	public UILabel mStoreValueLabel;
	public UILabel mStoreContentLabel;
	public UILabel mStoreLikeLabel;
    public Animator mAnimator;

	/// <summary>
	/// Zero-based star index parsed from the clicked star's name; the submitted rating is one
	/// higher.
	/// </summary>
	private int mStarCnt = 0;

	/// <summary>
	/// Set once by a submit and never cleared, so the dialog stays locked until it is destroyed.
	/// </summary>
	private bool mIsComment = false;

	public void SetDisplay()
	{
		if (mIsComment)
		{
			return;
		}
		mFeedbackLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK);
		mOkLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_OK);
		mContentLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_CONTENT);
		mPreInputLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FEEDBACK_PRE_INPUT);
		if (null != mComment)
		{
			mComment.SetActive(false);
		}
		if (null != mOK)
		{
			mOK.SetActive(false);
		}
		for (int i = 0; i < mEvaluateItemArray.Length; i++)
		{
            mEvaluateItemArray[i].SetDisplay(false);
        }
		mInput.value = string.Empty;
		gameObject.SetActive(true);
		// Star handlers are added here rather than in Start, so they are attached only once
		// SetDisplay has run.
		for (int i = 0; i < mEvaluateItemArray.Length; i++)
		{
			mEvaluateItemArray[i].onClickStarEvent += HandleClickEvent;
        }

		mContentLabel.gameObject.SetActive(true);

		if (null != mStore)
		{
			mStore.SetActive(false);
		}
		mStoreTitleLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EVALUATE_TITLE);
		mStoreValueLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EVALUATE_CONTENT);
		mStoreContentLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EVALUATE_BOTTOM);
		mStoreLikeLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EVALUATE_BOTTOM_RIGHT_BTN);
        if (mAnimator != null)
            mAnimator.Play("OpenWindow",-1);
	}

	void HandleClickEvent(GameObject obj)
	{
		if (mIsComment)
		{
			return;
		}
		mContentLabel.gameObject.SetActive(false);

		// Star items are expected to be named by their index: a click on "2" lights items 0, 1 and
		// 2, three stars.
		mStarCnt = int.Parse(obj.name);
		for (int i = 0; i < mEvaluateItemArray.Length; i++)
		{
			if (i <= mStarCnt)
			{
				mEvaluateItemArray[i].SetDisplay(true);
			}
			else
			{
				mEvaluateItemArray[i].SetDisplay(false);
			}
		}

		// Index 4 or above, the fifth star or later, shows the store panel; lower ratings show the
		// comment box and OK button.
		if (mStarCnt >= 4)
		{
			if (null != mStore)
			{
				mStore.SetActive(true);
			}
			if (null != mComment)
			{
				mComment.SetActive(false);
			}
			if (null != mOK)
			{
				mOK.SetActive(false);
			}
		}
		else
		{
			if (null != mComment)
			{
				mComment.SetActive(true);
			}
			if (null != mOK)
			{
				mOK.SetActive(true);
			}
			if (null != mStore)
			{
				mStore.SetActive(false);
			}
		}
	}

	void OnDestroy()
	{
		mTitle = null;
		mInput = null;
		for (int i = 0; i < mEvaluateItemArray.Length; i++)
		{
			mEvaluateItemArray[i].onClickStarEvent -= HandleClickEvent;
			mEvaluateItemArray[i] = null;
		}
		mEvaluateItemArray = null;
		mBtnLabel = null;
		mComment = null;
		mOK = null;
		mFeedbackLabel = null;
		mOkLabel = null;
		mContentLabel = null;
		mPreInputLabel = null;
		mStore = null;
		mStoreTitleLabel = null;
		mStoreValueLabel = null;
		mStoreContentLabel = null;
		mStoreLikeLabel = null;
		mCommentBtn = null;
        mAnimator = null;
    }

	public void OnLikeEvent()
	{
		LoginJosnData data = LMMonoSignleton<LoginManager>.GetInstance().mLoginJosnData;
		if (null != data)
		{
			string url = data.app_rate_url;

			if (url != null && url.Length > 0)
			{
				Application.OpenURL(url);
			}
		}
	}

	public void OnSumbitEvent()
	{
		if (mIsComment)
		{
			return;
		}
		mComment.SetActive(false);
		mCommentBtn.gameObject.SetActive(false);

		// The content label is reused to show a thank-you title in place of the input prompt.
		mContentLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EVALUATE_TITLE);
		mContentLabel.gameObject.SetActive(true);

		mIsComment = true;

		string comment = mInput.value;
		if (null == comment)
		{
			comment = string.Empty;
		}

		WWWForm form = new WWWForm();
		// Sends the rating as 1 to 5: a stored index of 2 is sent as "3".
		form.AddField("rate", (1 + mStarCnt).ToString());
		form.AddField("lang", LMMonoSignleton<LocManager>.GetInstance().GetCurLangStr());
		form.AddField("comment", comment);
		form.AddField("version", BuildSystemConfig.BUILD_VERSION);

		string url = LMMonoSignleton<LoginManager>.GetInstance().GetFeedbackUrl();

        if (url != null && url.Length > 0)
		{
			Debug.Log("sending feedback to: " + url);

			StartCoroutine(PostSend(url, form, mStarCnt));
		}
	}

	public void OnCloseClick()
	{
		UIEvaluateSgl.PopHidden();
	}

	/// <summary>
	/// Waits for the POST to finish and only logs the response or error; the dialog does not react
	/// to the result.
	/// </summary>
	System.Collections.IEnumerator PostSend(string url, WWWForm wForm, int iStarCnt)
	{
		WWW postData = new WWW(url, wForm);

		yield return postData;

		if (postData.error == null)
		{
			Debug.Log(postData.text);
		}
		else
		{
			Debug.Log(postData.error);
		}
	}
}
