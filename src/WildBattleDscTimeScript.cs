/*
 * Shows the end-of-match countdown number in a team colour: blue when the remembered room side
 * matches the local player's, red otherwise. At 15 the number is replaced by the matching will-win
 * text. Every call also plays the countdown sound and replays the number's scale tween.
 */
using UnityEngine;

/// <summary>
/// 野区 倒数计数
/// </summary>
public class WildBattleDscTimeScript : MonoBehaviour
{
    public UILabel mLabelNum;
	public UILabel mLabelWin;

    /// <summary>
    /// Last non-zero side passed in; a call with side 0 keeps it. SetDisplay(10, 2) then
    /// SetDisplay(9, 0) still compares with 2. It stays 0 until a side is given.
    /// </summary>
    private int mSideRoom = 0;
    public void SetDisplay(int iTime,int sideRoom)
    {
        if(sideRoom != 0)
        {
            mSideRoom = sideRoom;
        }
        // Without a local player the labels keep their previous text and colour, but the sound and
        // tween below still run.
        TankActor actor = TankActorManager.GetLocalPlayer();
        if(actor != null)
        {
            if( (int) actor.GetRoomSide() == mSideRoom)
            {
                mLabelNum.color = new Color(38.0f / 255.0f, 146.0f / 255.0f, 223.0f / 255.0f);
				mLabelWin.color = new Color(38.0f / 255.0f, 146.0f / 255.0f, 223.0f / 255.0f);
                // 15 is the only value that shows the win text in place of the number; the other
                // side uses the red variant.
                if (iTime == 15)
                {
                    mLabelWin.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_BLUE_WILL_WIN);
                    mLabelNum.gameObject.SetActive(false);
                    mLabelWin.gameObject.SetActive(true);
                }
                else
                {
                    mLabelNum.text = iTime.ToString();
                    mLabelNum.gameObject.SetActive(true);
                    mLabelWin.gameObject.SetActive(false);
                }
            }
            else
            {
                mLabelNum.color = new Color(244.0f / 255.0f, 45.0f / 255.0f, 45.0f / 255.0f);
				mLabelWin.color = new Color(244.0f / 255.0f, 45.0f / 255.0f, 45.0f / 255.0f);
                if (iTime == 15)
                {
                    mLabelWin.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILD_RED_WILL_WIN);
                    mLabelNum.gameObject.SetActive(false);
                    mLabelWin.gameObject.SetActive(true);
                }
                else
                {
                    mLabelNum.text = iTime.ToString();
                    mLabelNum.gameObject.SetActive(true);
                    mLabelWin.gameObject.SetActive(false);
                }
               
            }
        }

		LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect( enSound.KEY_ENDTIME );
        TweenScale tweenScale = mLabelNum.GetComponent<TweenScale>();
        if (tweenScale != null)
        {
            tweenScale.ResetToBeginning();
            tweenScale.PlayForward();
        }
	}

    void OnDestroy()
    {
        mLabelNum = null;
		mLabelWin = null;
    }
}
