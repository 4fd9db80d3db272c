/*
 * Plays the wild-battle settlement animations. Each finish method starts a step: enabling the
 * collider, running the experience bar from the pre-battle total to the current total, handing
 * level values to the level bar, and counting the experience, cup and gold labels up from 0. Each
 * label's amount is read back from its own text, so those labels must already hold plain integers.
 */
using UnityEngine;

//结算界面
public class WildResultAnimationScript : MonoBehaviour
{
    public BoxCollider mCollider;
    public WildResultExpProgressScript mExpProgress;
    //结算时的等级经验槽
    public WildResultExpProgressScript mLevelProgress; 
    public UILabel mLabelAddExp;
    public UILabel mLabelAddCup;
    public UILabel[] mLabelGetGolds;
    //连胜第二条
    public UILabel[] mLabelGetGolds1;
    public UILabel[] mLabelGetGolds2;

    public void AnimationFinish()
    {
        // The collider is enabled only once the animation has finished.
        mCollider.enabled = true;
    }

    public void ExpAnimationFinish()
    {
        Actor _actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (_actor == null)
        {
            return;
        }

        PlayInfoData _info = _actor.GetPlayInfoData();
        if (_info == null)
        {
            return;
        }

        int _iLevel = _info.mPlayerLevel;
        int _exp = _info.mCurPlayerExp;
        // Converts the player's current level and in-level experience into one total. Example:
        // total 1500 with mLabelAddExp "200" animates from 1300 to 1500.
        int _totalExp = LMMonoSignleton<PlayerFactory>.GetInstance().GetTotalExpByLevelAndCurExp(_iLevel, _exp);
        // int.Parse throws if mLabelAddExp does not hold a plain integer.
        mExpProgress.PlayAnimation(_totalExp - int.Parse(mLabelAddExp.text), _totalExp);
    }

    public void LevelAnimationFinish(int iOldCurExp, int iCurExp, int iTotalExp, int iBeforeExp)
    {
        // Passes the values straight on to the level bar.
        mLevelProgress.PlayLevelAnimation(iOldCurExp, iCurExp, iTotalExp, iBeforeExp);
    }

    public void AddAnimationFinish()
    {
        PlayLabelAnimation(mLabelAddExp);
        PlayLabelAnimation(mLabelAddCup);
    }

    public void GoldsAnimationFinish()
    {
        for (int i = 0; i < mLabelGetGolds.Length; ++i)
        {
            PlayLabelAnimation(mLabelGetGolds[i]);
        }
    }

    public void GoldsAnimationFinish1()
    {
        for (int i = 0; i < mLabelGetGolds.Length; ++i)
        {
            // These loops take their bound from mLabelGetGolds.Length, not from the array being
            // read.
            PlayLabelAnimation(mLabelGetGolds1[i]);
        }
    }

    public void GoldsAnimationFinish2()
    {
        for (int i = 0; i < mLabelGetGolds.Length; ++i)
        {
            PlayLabelAnimation(mLabelGetGolds2[i]);
        }
    }

    private void PlayLabelAnimation(UILabel mLabel)
    {
        if (mLabel != null)
        {
            // The label's current text is the target. The count-up then runs from 0 to that number
            // with the coin sound, through the label's WildNumAnimationScript if it has one.
            int _iGold = int.Parse(mLabel.text);
            WildNumAnimationScript _script = mLabel.GetComponent<WildNumAnimationScript>();
            if (_script != null)
            {
				_script.PlayAnimation(0f, _iGold, 0, enSound.KEY_COIN);
            }
        }
    }

    void OnDestroy()
    {
        mCollider = null;
        mExpProgress = null;
        mLabelAddExp = null; 
        mLabelAddCup = null;

        for (int i = 0; i < mLabelGetGolds.Length; ++i)
        {
            mLabelGetGolds[i] = null;
        }
        mLabelGetGolds = null;
    }

}
