/*
 * Lays out the monthly sign-in window from a sign-in query reply. RefreshUI fills the month and
 * count labels, then gives each configured day of the month a state. Days before the accumulated
 * sign-in count are claimed, the day at the count is claimable or normal, and later days are
 * normal. The claim button and the items send the same claim command. Closing pops the window
 * through SignInSgl.
 */
using UnityEngine;
using FenbeNex;

public class SignInScript : MonoBehaviour
{
    public UILabel mMonth;

    public UILabel mSignCount;

    public Animator mAnim;

    public SignInItemScript[] mSignInItems;

    public UIButton mBtn;

    private GSProto.CMD_QUERY_SIGNIN_SC mData;

    void OnDestroy()
    {
        mMonth = null;
        mSignCount = null;
        mAnim = null;
        for (int i = 0; i < mSignInItems.Length; i++)
        {
            mSignInItems[i] = null;
        }
        mSignInItems = null;
        mBtn = null;
    }

    /// <summary>
    /// Null data keeps the previous mData, so the first call must pass real data.
    /// </summary>
    public void RefreshUI(GSProto.CMD_QUERY_SIGNIN_SC data, bool isFake = false)
    {
        if (data != null)
        {
            mData = data;
        }

        // A fake refresh changes the stored reply itself: it clears the claimable flag and adds
        // one sign-in. Later null-data refreshes keep that change.
        if (isFake)
        {
            mData.bCanGetAward = false;
            mData.iAccSignIn++;
        }

        this.mMonth.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SIGHIN_MONTHDES), mData.iCurMonth);
      	this.mSignCount.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SIGHIN_COUNTDES), mData.iAccSignIn);

        for (int i = 0; i < mSignInItems.Length; i++)
        {
            mSignInItems[i].gameObject.SetActive(false);
        }

        var signInItems = LMMonoSignleton<DailyTaskFactory>.GetInstance().GetSignInItemByMonth(mData.iCurMonth);
        // With iAccSignIn = 3, items 0 to 2 show as claimed, item 3 is the current day, and the
        // rest are normal. The month's entry count must not exceed mSignInItems.Length.
        for (int i = 0; i < signInItems.Count; i++)
        {
            mSignInItems[i].gameObject.SetActive(true);
            if (i < mData.iAccSignIn)
            {
                mSignInItems[i].SetDisplay(signInItems[i], SignInItemScript.State.HaveGet);
            }
            else if (i == mData.iAccSignIn)
            {
                mSignInItems[i].SetDisplay(signInItems[i], mData.bCanGetAward ? SignInItemScript.State.CanGet : SignInItemScript.State.Normal);
                // The button is updated only when an item sits at index iAccSignIn. If the count
                // reaches the end of the month, the button keeps its last state.
                mBtn.gameObject.SetActive(mData.bCanGetAward);
            }
            else
            {
                mSignInItems[i].SetDisplay(signInItems[i], SignInItemScript.State.Normal);
            }
        }

        this.mAnim.Play("OpenWindow", -1);
    }

    /// <summary>
    /// Editor menu helper that fills the array from the children of "Grid" by index. The array
    /// length must already be set, and Grid needs at least that many children.
    /// </summary>
    [ContextMenu("CatchObj")]
    public void CatchObj()
    {
        for (int i = 0; i < mSignInItems.Length; i++)
        {
            mSignInItems[i] = this.gameObject.transform.Find("Grid").GetChild(i).gameObject.GetComponent<SignInItemScript>();
        }
    }

    public void OnClose()
    {
        SignInSgl.PopHidden();
    }

    public void OnSignIn()
    {
        PBNetworkWrapper.SendData(new GSProto.CSMessage() { iCmd = (int)GSProto.GAMECMD.CMD_SIGNIN_GETAWARD }, false);
    }
}
