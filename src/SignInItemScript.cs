/*
 * Shows one day of the monthly sign-in grid in one of three states. It can also send the claim
 * command when clicked in the claimable state.
 */
using UnityEngine;

public class SignInItemScript : MonoBehaviour
{
    public enum State
    {
        Normal = 0,
        CanGet,
        HaveGet,
    }

    public GameItemScript mGameItemScript;

    public GameObject mHighLight;

    public GameObject mHaveGet;

    public UILabel mDay;

    private State mState;

    void OnDestroy()
    {
        mGameItemScript = null;
        mHighLight = null;
        mHaveGet = null;
        mDay = null;
    }

    /// <summary>
    /// Both overlays are cleared before the state is applied, so the same item can be redisplayed
    /// in any state. The award string must parse to at least one award, because element 0 is taken
    /// without a check.
    /// </summary>
    public void SetDisplay(FenbeNex.SignInItem data, State state = State.Normal)
    {
        mState = state;

        this.mGameItemScript.SetDisplay(LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(data.mAward)[0]);
        this.mDay.text = string.Empty + data.mDay;
		
        mHighLight.SetActive(false);
        mHaveGet.SetActive(false);

        switch (mState)
        {
            case State.Normal:
                break;
            case State.CanGet:
                mHighLight.SetActive(true);
                break;
            case State.HaveGet:
                mHaveGet.SetActive(true);
                break;
            default:
                Debug.LogError("未知类型");
                break;
        }
    }

    /// <summary>
    /// Clicks are ignored unless this item was last displayed as CanGet. The command carries no day
    /// or item data.
    /// </summary>
    public void OnBtnClick()
    {
        if (mState == State.CanGet)
        {
            PBNetworkWrapper.SendData(new GSProto.CSMessage() { iCmd = (int)GSProto.GAMECMD.CMD_SIGNIN_GETAWARD }, false);
        }
    }
}
