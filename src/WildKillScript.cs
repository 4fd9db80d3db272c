using UnityEngine;

public class WildKillScript : MonoBehaviour
{
    //击杀描述1
    public UILabel mLabelKillDes1;
    //击杀坦克描述2
    public UILabel mLabelKillDes2;
    public TweenPosition mTweenPosition;
    private bool mDisplaySet;

    /// <summary>
    /// Start fills the labels with fixed sample names unless SetDisplay has already been called;
    /// real kills are expected to overwrite them through SetDisplay.
    /// </summary>
    void Start()
    {
        if (!mDisplaySet)
            SetDisplay("张三击杀了","李四");
    }

    public void SetDisplay(string strDes1, string strDes2)
    {
        mLabelKillDes1.text = strDes1;
        mLabelKillDes2.text = strDes2;
        mDisplaySet = true;

        // Resetting before playing makes the slide replay from the start even if a previous kill's
        // tween is still running.
        mTweenPosition.ResetToBeginning();
        mTweenPosition.PlayForward();
    }

    void OnDestroy()
    {
        mLabelKillDes1 = null;
        mLabelKillDes2 = null;
        mTweenPosition = null;
    }
}
