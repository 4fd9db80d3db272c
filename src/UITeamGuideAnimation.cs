/*
 * Relays each step, finish and label callback to the UITeamGuideScript in mTeamGuide, which holds
 * all the guide state; this component keeps none of its own.
 */
using UnityEngine;

public class UITeamGuideAnimation : MonoBehaviour
{
    public UITeamGuideScript mTeamGuide;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnDestroy()
    {
        mTeamGuide = null;
    }

    //step1 回调
    public void OnStep1CallBack()
    {
        mTeamGuide.OnStep1CallBack();
    }

    //step2 回调
    public void OnStep2CallBack()
    {
        mTeamGuide.OnStep2CallBack();
    }

    //step3 回调
    public void OnStep3CallBack()
    {
        mTeamGuide.OnStep3CallBack();
    }

    //step4 回调
    public void OnStep4CallBack()
    {
        mTeamGuide.OnStep4CallBack();
    }

    //step5 回调
    public void OnStep5CallBack()
    {
        mTeamGuide.OnStep5CallBack();
    }

    //新手引导完成回调
    public void OnStepFinishCallBack()
    {
        // The finish callback closes the guide right away, without waiting for a voice clip as
        // OnCloseEvent does.
        mTeamGuide.OnStepFinishCallBack();
    }

    public void OnSetLabel()
    {
        mTeamGuide.OnSetLabel();
    }
}
