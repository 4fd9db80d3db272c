/*
 * Shows a battle tutorial one step at a time by enabling a single panel from an array of
 * UIBattleGuideItem panels, with separate start and end panels. DoStep records the step, sets the
 * skip button and pointer markers, and hides every panel. It then shows the panel for that step
 * with localized text from GetStepStr. DoStartStep and EndStep show the start or end panel without
 * text, because a null GuideMessage leaves that panel's label as it is. OpenPoint also reads the
 * recorded step, and hides the movement joystick on steps 1 and 3.
 */
using UnityEngine;
using GSProto;

/// <summary>
/// Carries the label text a guide panel should show; passing null instead keeps the label
/// unchanged.
/// </summary>
public class GuideMessage
{
    public string msg;
}

public class UIBattleGuide : MonoBehaviour {
    public UIBattleGuideItem[] mUIBattleGuideItemArray;
    public UIBattleGuideItem mStartStep;
    public UIBattleGuideItem mEndStep;
    public GameObject mSkipBtn;
    public Animator mAnimator;
    /// <summary>
    /// Last step passed to DoStep; OpenPoint reads it, so DoStep must set it before calling
    /// OpenPoint.
    /// </summary>
    int mStep = 0;

    // Use this for initialization
    void Start()
    {
    }

    void OnDestroy()
    {
        for (int i = 0; i < mUIBattleGuideItemArray.Length; i++)
        {
            mUIBattleGuideItemArray[i] = null;
        }
        mUIBattleGuideItemArray = null;

        mStartStep = null;
        mEndStep = null;
        mSkipBtn = null;
    }

    /// <summary>
    /// Hides only the step panels; the start and end panels keep their active state.
    /// </summary>
    public void Close()
    {
        for (int i = 0; i < mUIBattleGuideItemArray.Length; i++)
        {
            mUIBattleGuideItemArray[i].gameObject.SetActive(false);
        }
    }

    public void ClosePoint()
    {
        for (int i = 0; i < mUIBattleGuideItemArray.Length; i++)
        {
            UIBattleGuideItem item = mUIBattleGuideItemArray[i].GetComponent<UIBattleGuideItem>();
            if (item != null)
            {
                item.SetPoint(false);
            }
        }
    }

    public void OpenPoint()
    {
        for (int i = 0; i < mUIBattleGuideItemArray.Length; i++)
        {
            UIBattleGuideItem item = mUIBattleGuideItemArray[i].GetComponent<UIBattleGuideItem>();
            if (item != null)
            {
                item.SetPoint(true);
                // Sits inside the loop, so it runs once for each panel that has the component; the
                // joystick ends up hidden if at least one panel does.
                if(mStep == 1 || mStep == 3)
                {
                    LMMonoSignleton<UIBattle>.GetInstance().mEasyJoystickMove.gameObject.SetActive(false);
                }
            }
        }
    }
	public void EndStep(){
		if(mStartStep != null){
			mStartStep.gameObject.SetActive(false);
		}
		for(int i=0;i<mUIBattleGuideItemArray.Length;i++){
			mUIBattleGuideItemArray[i].gameObject.SetActive(false);
		}
		if(mEndStep!=null){
			mEndStep.gameObject.SetActive(true);
			
			mEndStep.SetDisplay(null);
		}
	}
	public void DoStep(int iStep){
        mStep = iStep;
        if (mSkipBtn != null)
        {
            // The skip button shows only for steps below 8, e.g. visible at step 7 and hidden from
            // step 8 on.
            mSkipBtn.SetActive(mStep < 8);
        }
        OpenPoint();
        if (mStartStep != null)
        {
            mStartStep.gameObject.SetActive(false);
        }
        for (int i = 0; i < mUIBattleGuideItemArray.Length; i++)
        {
            mUIBattleGuideItemArray[i].gameObject.SetActive(false);
        }
		// Steps are 1-based and bounded by the array length: with 9 panels, step 9 shows element
		// 8, while step 10 leaves every panel hidden.
		if(iStep<mUIBattleGuideItemArray.Length+1){
			UIBattleGuideItem item = mUIBattleGuideItemArray[iStep-1];
			if(item!=null){
				item.gameObject.SetActive(true);
				
				GuideMessage msg = new GuideMessage();
				msg.msg = GetStepStr(iStep);
				item.SetDisplay(msg);
			}
		}
	}
	public void DoStartStep(){
		for(int i=0;i<mUIBattleGuideItemArray.Length;i++){
			mUIBattleGuideItemArray[i].gameObject.SetActive(false);
		}
		if(mStartStep != null){
			mStartStep.gameObject.SetActive(true);
			
			mStartStep.SetDisplay(null);
		}
	}

    /// <summary>
    /// Maps step numbers to localized text, but past step 7 the keys do not follow the step number:
    /// step 8 uses the END key, 9 uses STEP8, 11 and 12 use STEP9 and STEP10, and 10 or any other
    /// value returns an empty string.
    /// </summary>
    public string GetStepStr(int iStep)
    {
        if (iStep == 0) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP0);
        if (iStep == 1) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP1);
        if (iStep == 2) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP2);
        if (iStep == 3) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP3);
        if (iStep == 4) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP4);
        if (iStep == 5) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP5);
        if (iStep == 6) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP6);
        if (iStep == 7) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP7);
        if (iStep == 8) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_END);
        if (iStep == 9) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP8);
        if (iStep == 11) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP9);
        if (iStep == 12) return LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_GUIDE_STEP10);
        return string.Empty;
    }

    public void OnSkipGuide()
    {
        CSMessage data = new CSMessage();
        // Only the command number is set on the request; no other fields are filled before
        // sending.
        data.iCmd = 11500;
        PBNetworkWrapper.SendData(data, false);
    }
}
