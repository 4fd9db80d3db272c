/*
 * Rank-change popup. Open draws the badge in animated mode, plays the window's opening animation
 * and picks the rank-up or rank-down text. Close clicks are ignored until SetCloseValue runs two
 * seconds later through Invoke. After that, a click pops the popup through WildUpSeasonLevelSgl.
 */
using UnityEngine;
public class WildUpSeasonLevelScript : MonoBehaviour
{
    public WildSeasonLevelScript mSeasonLevel;
    public Animator mRoot;
    public UILabel mLableText;

    /// <summary>
    /// Gates OnCloseEvent. It is set only by SetCloseValue and never cleared.
    /// </summary>
    bool bIsCanClose = false;


    public void Open(int iSeasonPoints, bool IsUpLevel)
    {
        mSeasonLevel.SetDisplay(iSeasonPoints, true, IsUpLevel);
        mRoot.Play("OpenWindow");
        if (IsUpLevel)
        {
            mLableText.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEGCHG_RANKUP);
        }
        else
        {

            mLableText.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEGCHG_RANKDOWN);
        }
        Invoke("SetCloseValue", 2.0f);
    }

    public void SetDisplay(int iSeasonPoints)
    {

    }

    public void OnCloseEvent()
    {
        // Clicks arriving within two seconds of Open do nothing.
        if (bIsCanClose)
        {
            WildUpSeasonLevelSgl.PopHidden();
        }
    }

    private void SetCloseValue()
    {
        bIsCanClose = true;
    }

    void OnDestroy()
    {
        mRoot = null;
        mSeasonLevel = null;
        mLableText = null;
    }
}
