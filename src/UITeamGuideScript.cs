/*
 * Runs the team-mode tutorial screen as a sequence of steps driven by callbacks. SetDisplay starts
 * step 0 and the Animator state. Each step callback calls DoStep, which sets the score labels and
 * description text, plays that step's guide voice and schedules PlayAudioFinish for when the clip
 * ends. The third callback instead counts the right score up with InvokeRepeating. A close click
 * is ignored until a voice clip has finished, while the finish callback closes at once.
 */
using UnityEngine;

public class UITeamGuideScript : MonoBehaviour
{
    public UILabel mLabelLeftScore;
    public UILabel mLabelRightScore;
    public UILabel mLabelOnClick;
    public UILabel mLabelDetail;
    public GameObject mScoreObj = null;
    public GameObject mSpriteDesObj;
    public Animator mAnimator;
    public UILabel mLabeltext1;
    /// <summary>
    /// Tick interval for the score count-up; Start overwrites any inspector value with 0.085
    /// seconds.
    /// </summary>
    public float fTime = 0.0f;

    private int mGuideStep = 0;
    /// <summary>
    /// Becomes true when the first scheduled voice clip ends. No method sets it back, so later
    /// steps do not lock the close click again.
    /// </summary>
    private bool mGuideClick = false;

    void OnDestroy()
    {
        // CancelInvoke stops the repeating SetScore and any pending PlayAudioFinish, so neither
        // runs after the object is destroyed.
        CancelInvoke();
        mLabelLeftScore = null;
        mLabelRightScore = null;
        mLabelOnClick = null;
        mLabelDetail = null;
        mScoreObj = null;
        mAnimator = null;
        mSpriteDesObj = null;
        mLabeltext1 = null;
    }

    // Use this for initialization
    void Start()
    {
        fTime = 0.085f;
    }

    public void SetDisplay()
    {
        DoStep(0);

        if (mAnimator != null)
            mAnimator.Play("animation");
    }


    /// <summary>
    /// Each step reads a guide sound item by a fixed ID (15 to 20 for steps 0 to 5), plays its
    /// voice and calls PlayAudioFinish after mAudioTime seconds. The click label stays hidden until
    /// then.
    /// </summary>
    private void DoStep(int iStep)
    {
        mGuideStep = iStep;
        if (iStep == 0)
        {
            // Step 0 resets both scores to 0 and hides the score panel.
            mLabelLeftScore.text = "0";
            mLabelRightScore.text = "0";
            mLabelOnClick.gameObject.SetActive(false);
            mScoreObj.SetActive(false);
            mLabelDetail.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMGUIDE_STEP1DES);
			FenbeNex.GuideSoundItem guideSoundItem = LMMonoSignleton<SoundManager>.GetInstance ().GetGuideSoundItem (15);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSoundItem.mAudioID);
			Invoke("PlayAudioFinish", guideSoundItem.mAudioTime);
        }
        else if (iStep == 1)
        {
            mLabelOnClick.gameObject.SetActive(false);
            mScoreObj.SetActive(true);
            mLabelDetail.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMGUIDE_STEP2DES);
			FenbeNex.GuideSoundItem guideSoundItem = LMMonoSignleton<SoundManager>.GetInstance ().GetGuideSoundItem (16);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSoundItem.mAudioID);
			Invoke("PlayAudioFinish", guideSoundItem.mAudioTime);
        }
        else if(iStep == 2)
        {
            mLabelOnClick.gameObject.SetActive(false);
            mScoreObj.SetActive(true);
            mLabelDetail.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMGUIDE_STEP2DES);
			FenbeNex.GuideSoundItem guideSoundItem = LMMonoSignleton<SoundManager>.GetInstance ().GetGuideSoundItem (17);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSoundItem.mAudioID);
			Invoke("PlayAudioFinish", guideSoundItem.mAudioTime);
        }
        else if(iStep == 3)
        {
            mLabelLeftScore.text = "0";
            mLabelOnClick.gameObject.SetActive(false);
            mScoreObj.SetActive(true);
            mLabelDetail.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMGUIDE_STEP4DES);
			FenbeNex.GuideSoundItem guideSoundItem = LMMonoSignleton<SoundManager>.GetInstance ().GetGuideSoundItem (18);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSoundItem.mAudioID);
			Invoke("PlayAudioFinish", guideSoundItem.mAudioTime);
        }
        else if(iStep == 4)
        {
            mLabelLeftScore.text = "0";
            mLabelOnClick.gameObject.SetActive(false);
            mScoreObj.SetActive(true);
            mLabelDetail.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMGUIDE_STEP5DES);
			FenbeNex.GuideSoundItem guideSoundItem = LMMonoSignleton<SoundManager>.GetInstance ().GetGuideSoundItem (19);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSoundItem.mAudioID);
			Invoke("PlayAudioFinish", guideSoundItem.mAudioTime);
        }
        else if (iStep == 5)
        {
            mLabelLeftScore.text = "0";
            // Setting the right score to 100 stops any running count-up from changing it, since
            // SetScore only increments below 100.
            mLabelRightScore.text = "100";
            mLabelOnClick.gameObject.SetActive(false);
            mScoreObj.SetActive(true);
            mLabelDetail.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_TEAMGUIDE_STEP6DES);
			FenbeNex.GuideSoundItem guideSoundItem = LMMonoSignleton<SoundManager>.GetInstance ().GetGuideSoundItem (20);
			LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSoundItem.mAudioID);
			Invoke("PlayAudioFinish", guideSoundItem.mAudioTime);
        }
    }

    public void OnStep1CallBack()
    {
        DoStep(1);
    }

    public void OnStep2CallBack()
    {
        // The second callback goes straight to step 3.
        DoStep(3);
    }

    public void OnStep3CallBack()
    {
        // Starts immediately and ticks every fTime seconds. From 0, reaching 100 takes 100 ticks,
        // about 8.5 seconds at 0.085. It keeps firing after that without changing the label, until
        // CancelInvoke runs on destroy.
        InvokeRepeating("SetScore", 0.0f, fTime);
    }

    public void OnStep4CallBack()
    {
        DoStep(4);
    }

    public void OnStep5CallBack()
    {
        DoStep(5);
    }

    public void OnStepFinishCallBack()
    {
        OnFinishAnimationClick();
    }

    public void OnSetLabel()
    {
        mLabeltext1.gameObject.SetActive(true);
    }

    public void OnFinishAnimationClick()
    {
        UITeamGuideSgl.Hidden();
        LMMonoSignleton<LMAudioSgl>.GetInstance().StopPlayVoice();
    }

    private void SetScore()
    {
        // int.Parse needs the label to hold only digits, which DoStep and this method both keep.
        int iScore = int.Parse(mLabelRightScore.text);
        if (iScore < 100)
        {
            mLabelRightScore.text = (++iScore).ToString();
           
        }
    }

    /// <summary>
    /// Called by Invoke after the voice clip: the click is allowed and its label shown.
    /// </summary>
    void PlayAudioFinish()
    {
        mGuideClick = true;
        mLabelOnClick.gameObject.SetActive(true);
    }

    public void OnCloseEvent()
    {
        // A click closes the guide only after a voice clip has ended; earlier clicks are ignored.
        if(mGuideClick)
            UITeamGuideSgl.Hidden();
    }
}
