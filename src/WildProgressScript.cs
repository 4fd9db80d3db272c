/*
 * Shows the blue and red diamond scores as rows of progress dots with number labels. A score above
 * 10 replaces its dots with a full-score object. PlayAnimation flies a marker from a world
 * position to a random spot and raises a second tween. AnimationFinish then sends the marker to
 * the left (blue) or right (red) diamond, and AnimationFinish2 pulses that diamond and redraws the
 * dots from the stored scores. SetScore stores scores without drawing them, so the dots change
 * only when SetDisplay runs, for example at the end of that chain.
 */
using UnityEngine;

/// <summary>
/// 进度条
/// </summary>
public class WildProgressScript : MonoBehaviour
{
    //蓝色进度点
    public GameObject[] mBlueDiamondObjs;
    //红色进度点
    public GameObject[] mRedDiamondObjs;
    //蓝色满点动画
    public GameObject mBlueMaxObj;
    //红色满点动画
    public GameObject mRedMaxObj;
    //蓝色分数
    public UILabel mLabelBlueDiamond;
    //红色分数
    public UILabel mLabelRedDiamond;

    public TweenPosition mTweenPositon;
    public TweenPosition mTweenPositon2;

    public Transform mLeftDiamond;
    public Transform mRightDiamond;

    private int iBlueDiamond = 0;
    private int iRedDiamond = 0;
    /// <summary>
    /// Remembers which side the current flying marker belongs to across the chained animation
    /// callbacks.
    /// </summary>
    private bool mBlue = false;

    void OnDestroy()
    {
        for (int i = 0; i < mBlueDiamondObjs.Length; ++i)
        {
            mBlueDiamondObjs[i] = null;
        }
        mBlueDiamondObjs = null;

        for (int i = 0; i < mRedDiamondObjs.Length; ++i)
        {
            mRedDiamondObjs[i] = null;
        }
        mRedDiamondObjs = null;
        mRedMaxObj = null;
        mLabelBlueDiamond = null;
        mLabelRedDiamond = null;
        mTweenPositon = null;
        mLeftDiamond = null;
        mRightDiamond = null;
        mTweenPositon2 = null;
        mBlueMaxObj = null;
    }

    void Start()
    {
        // Shows an empty bar at start: 0 dots and both labels set to 0.
        SetDisplay(0, 0);
    }

    /// <summary>
    /// Only stores the scores; nothing on screen changes until SetDisplay or SetProgress runs.
    /// </summary>
    public void SetScore(int iBlue, int iRed)
    {
        iBlueDiamond = iBlue;
        iRedDiamond = iRed;
    }

    public void SetDisplay(int iAttackerScore, int iTargetScore)
    {
        // The local player lookup only produces a log message; the scores are applied whether or
        // not it returns one.
        TankActor _tankActor = TankActorManager.GetLocalPlayer();
        if (_tankActor == null)
        {
            Debug.Log("Tank Color GetLocalPlayer() null");
        }

        iBlueDiamond = iAttackerScore;
        iRedDiamond = iTargetScore;
        SetProgress();
    }

    public int GetBlueScore()
    {
        return iBlueDiamond;
    }

    public int GetRedScore()
    {
        return iRedDiamond;
    }

    public void PlayAnimation(Vector3 pos,bool bIsBlue)
    {
        mBlue = bIsBlue;

        mTweenPositon.gameObject.SetActive(true);
        mTweenPositon.ResetToBeginning();
        // Moves the marker to the given world position with z set to 0, then reads the resulting
        // local position as the tween start.
        mTweenPositon.transform.position = new Vector3(pos.x, pos.y, 0);
        mTweenPositon.from = mTweenPositon.transform.localPosition;
        //这个范围 应为应该在 血条的长度内 -200 200 
        float _fX = Random.Range(-200, 200);
        // Integer Random.Range excludes its upper bound, so the sideways offset is from -200 to
        // 199 and the lift is from 100 to 199.
        float _fY = Random.Range(100, 200);
        mTweenPositon.to = new Vector3(mTweenPositon.transform.localPosition.x + _fX, mTweenPositon.transform.localPosition.y, mTweenPositon.transform.localPosition.z);

        // Clearing the callbacks removes any AnimationFinish2 that an earlier PlayAnimation2
        // added, so this first flight ends with no handler from this script.
        mTweenPositon.onFinished.Clear();
        
        mTweenPositon.PlayForward();

        mTweenPositon2.ResetToBeginning();

        // The second tween rises by the random lift, and it takes its z from the first marker's
        // local position.
        mTweenPositon2.to = new Vector3(mTweenPositon2.transform.localPosition.x, mTweenPositon2.transform.localPosition.y + _fY, mTweenPositon.transform.localPosition.z);

        mTweenPositon2.PlayForward();
    }

    public void PlayAnimation2(Vector3 pos, bool bIsBlue)
    {
        mBlue = bIsBlue;

        mTweenPositon.gameObject.SetActive(true);
        mTweenPositon.ResetToBeginning();
        mTweenPositon.transform.position = new Vector3(pos.x, pos.y, 0);
        mTweenPositon.from = mTweenPositon.transform.localPosition;

        // The flight ends at the local position that matches the side's diamond. The marker is
        // moved there only to read that value; the tween starts again from the earlier from value.
        if (bIsBlue)
        {
            mTweenPositon.transform.position = mLeftDiamond.position;
            mTweenPositon.to = mTweenPositon.transform.localPosition;
        }
        else
        {
            mTweenPositon.transform.position = mRightDiamond.position;
            mTweenPositon.to = mTweenPositon.transform.localPosition;
        }

        // AnimationFinish2 runs when this flight ends, and it is what redraws the dots.
        mTweenPositon.AddOnFinished(AnimationFinish2);

        mTweenPositon.PlayForward();

    }

    public void AnimationFinish()
    {
        // Continues from wherever the first flight left the marker, keeping the side stored in
        // mBlue.
        PlayAnimation2(mTweenPositon.transform.position, mBlue);
    }

    public void AnimationFinish2()
    {
        if (mBlue)
        {
            // Pulses the diamond on the marker's side, if that diamond has a TweenScale.
            TweenScale _tweenScale = mLeftDiamond.GetComponent<TweenScale>();
            if (_tweenScale != null)
            {
                _tweenScale.gameObject.SetActive(true);
                _tweenScale.ResetToBeginning();
                _tweenScale.PlayForward();
            }
        }
        else
        {
            TweenScale _tweenScale = mRightDiamond.GetComponent<TweenScale>();
            if (_tweenScale != null)
            {
                _tweenScale.gameObject.SetActive(true);
                _tweenScale.ResetToBeginning();
                _tweenScale.PlayForward();
            }
        }
        // Hides the marker first, then redraws the dots from the stored scores.
        mTweenPositon.gameObject.SetActive(false);

        //需要将之前的进度条点 还原回去
        SetDisplay(iBlueDiamond, iRedDiamond);
    }

    public void SetProgress()
    {
        // Above 10 every dot is hidden and the full-score object is shown. For 10 or less, the
        // first N dots are lit: a score of 3 lights dots 0, 1 and 2.
        if (iBlueDiamond > 10)
        {
            for (int i = 0; i < mBlueDiamondObjs.Length; ++i)
            {
                mBlueDiamondObjs[i].SetActive(false);
            }

            mBlueMaxObj.SetActive(true);
        }
        else
        {
            for (int i = 0; i < mBlueDiamondObjs.Length; ++i)
            {
                if (i < iBlueDiamond)
                {
                    mBlueDiamondObjs[i].SetActive(true);
                }
                else
                {
                    mBlueDiamondObjs[i].SetActive(false);
                }
            }
        }
        if (iRedDiamond > 10)
        {
            for (int i = 0; i < mRedDiamondObjs.Length; ++i)
            {
                mRedDiamondObjs[i].SetActive(false);
            }
            mRedMaxObj.SetActive(true);
        }
        else 
        {
            for (int i = 0; i < mRedDiamondObjs.Length; ++i)
            {
                if (i < iRedDiamond)
                {
                    mRedDiamondObjs[i].SetActive(true);
                }
                else
                {
                    mRedDiamondObjs[i].SetActive(false);
                }
            }
        }

        // The labels always show the raw score, even above 10.
        mLabelBlueDiamond.text = iBlueDiamond.ToString();
        mLabelRedDiamond.text = iRedDiamond.ToString();
    }
}
