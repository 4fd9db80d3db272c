/*
 * Drives one tutorial panel. SetDisplay fills its label and, for most step numbers, plays a guide
 * voice clip and schedules PlayAudioFinish for when the clip ends, keeping clicks off until then.
 * PlayAudioFinish decides per step whether clicks reopen, the click tips show, or UIBattle is told
 * that step 0 ended. OnDisable cancels pending callbacks, so when UIBattleGuide hides a panel
 * mid-clip, its PlayAudioFinish never runs. OnFingerAnimationEnd undoes the joystick hiding done
 * in UIBattleGuide.OpenPoint and clears the pointer marker.
 */
using UnityEngine;


public class UIBattleGuideItem : MonoBehaviour {
    public UILabel mLabel;
    public GameObject mPoint;
	/// <summary>
	/// Step this panel stands for; read throughout but never assigned in this class.
	/// </summary>
	public int iGuideStep;
	/// <summary>
	/// Gates OnClickEvent; SetDisplay clears it while a clip plays, and PlayAudioFinish sets it
	/// again for some steps.
	/// </summary>
	public bool bIsClick;
    /// <summary>
    /// Enables PlayAudioLoop to replay mPlaySound.
    /// </summary>
    private bool bIsLoop = false;
    public GameObject mStartStepClickTips;
    enSound mPlaySound = enSound.KEY_BGM_DESERT;
    void OnDestroy()
    {
        mLabel = null;
        mStartStepClickTips = null;
        mPoint = null;
        CancelInvoke();
    }
    void OnDisable()
    {
        CancelInvoke();
    }
    public void SetDisplay(GuideMessage msg){
		if (msg != null)
		{
			mLabel.text = msg.msg;
		}

		// Steps 1 to 7 use guide sound entry step plus 2 (step 1 uses entry 3, step 7 uses entry
		// 9), and step 11 uses entry 12. Each branch plays the entry's audio ID and calls
		// PlayAudioFinish after its mAudioTime seconds.
		if (iGuideStep == 1)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(3);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 2)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(4);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 3)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(5);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 4)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(6);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 5)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(7);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 6)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(8);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 7)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(9);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 8)
        {
            // Steps 8 to 10 play nothing and schedule nothing, so SetDisplay never reopens clicks
            // for them.
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 9)
        {
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 10)
        {
            bIsClick = false;
            bIsLoop = true;
        }
        else if (iGuideStep == 11)
        {
            FenbeNex.GuideSoundItem guideSound = LMMonoSignleton<SoundManager>.GetInstance().GetGuideSoundItem(12);
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice((enSound)guideSound.mAudioID);
            Invoke("PlayAudioFinish", guideSound.mAudioTime);
            bIsClick = false;
            bIsLoop = true;
        }
        else
        {
            // Any other step, including 0 and negative values, accepts clicks at once, with
            // looping off and no clip.
            bIsClick = true;
            bIsLoop = false;
        }
    }

    public void OnClickEvent()
    {
        if (bIsClick)
        {
            bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
            bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
        }
    }

    void PlayAudioFinish()
    {
        // Step -2 shows the click tips and opens clicks.
        if (iGuideStep == -2)
        {
            mStartStepClickTips.SetActive(true);
            bIsClick = true;
        }else if (iGuideStep == 0)
        {
            Step0Audio2Finish();
        }
        else if (iGuideStep == 1)
        {

        }
        else if (iGuideStep == 2)
        {

        }
        else if (iGuideStep == 3)
        {

        }
        else if (iGuideStep == 4)
        {

        }
        else if (iGuideStep == 5)
        {

        }
        else if (iGuideStep == 6)
        {

        }
        else
        {
            // Runs for step 7, step 11 and any step not listed above, so those reopen clicks once
            // their clip ends, while steps 1 to 6 keep clicks closed.
            bIsClick = true;
        }
    }
    public void PlayAudioLoop()
    {
        if(bIsLoop)
        {
            LMMonoSignleton<LMAudioSgl>.GetInstance().PlayVoice(mPlaySound);
        }
    }
    public void SetPoint(bool bIsActive)
    {
        if (mPoint != null)
        {
            mPoint.SetActive(bIsActive);
        }
    }

    void Step0Audio2Finish()
    {
        bool bIsGuide = LMMonoSignleton<LoginManager>.GetInstance().mIsGuide;
        bool bIsGuideFin = LMMonoSignleton<LoginManager>.GetInstance().mIsGuideFin;
        // Reports step 0 to UIBattle only while a guide is running and not yet finished.
        if (bIsGuide && !bIsGuideFin)
        {
            LMMonoSignleton<UIBattle>.GetInstance().GuideStep0Finish();
        }
    }
    void Step1Audio2Finish()
    {
    }
   
    

    public void OnFingerAnimationEnd()
    {

        // Re-enables movement only if UIBattle holds a move joystick: it clears the ban flag,
        // shows the joystick and activates it; the marker is hidden either way.
        if (LMMonoSignleton<UIBattle>.GetInstance().mEasyJoystickMove != null)
        {
            LMMonoSignleton<LoginManager>.GetInstance().mBanMove = false;
            LMMonoSignleton<UIBattle>.GetInstance().mEasyJoystickMove.gameObject.SetActive(true);
            EasyJoystick easyjoystick = LMMonoSignleton<UIBattle>.GetInstance().mEasyJoystickMove.GetComponent<EasyJoystick>();
            if (easyjoystick != null)
            {
                easyjoystick.isActivated = true;
            }
        }
        SetPoint(false);
    }
}
