/*
 * Draws a season rank badge from a point total: the level number, its icon, an optional progress
 * bar and a row of stars. The level and its data row come from PlayerFactory tables. In static
 * mode each star switches between an on and an off sprite. In animated mode gold stars are shown
 * up to one below the star count, and the last gold star is revealed by its Animator through a
 * one-second Invoke. Fields carry the target from SetDisplay to OnPlayStarAnimation.
 */
using UnityEngine;
public class WildSeasonLevelScript : MonoBehaviour
{
    public UILabel mLabelSeasonPointLevel;
    public UISprite mSpriteSeasonPointLevel;
    /// <summary>
    /// When set, static mode hides unlit stars instead of only changing their sprite.
    /// </summary>
    public bool mHideStar = false;
    public UIGrid mStarGrid;
    public UISprite[] mSpriteSeasonStars;
    public UISprite[] mSpriteSeasonGoldStars;
    public UIProgressBar mProgressBar;
    public UILabel mLabelPoint;

    /// <summary>
    /// The Animator and level direction captured by animated SetDisplay for the delayed
    /// OnPlayStarAnimation.
    /// </summary>
    Animator mStarAnimator = null;
    bool mIsUpLevel = true;

    public void SetDisplay(int iSeasonPoints, bool bIsAnimation = false, bool isUpLevel = true)
    {
        // Every star is re-enabled first, because earlier calls may have hidden some.
        for (int i = 0; i < mSpriteSeasonStars.Length; i++)
        {
            mSpriteSeasonStars[i].gameObject.SetActive(true);
        }
        int Level = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(iSeasonPoints);
        mLabelSeasonPointLevel.text = Level.ToString();
        FenbeNex.SeasonPointlevelItem info = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel(Level);
        if (info != null)
        {
            #region for Progress
            // Shows progress within the current level. Example: thresholds of 100 for this level
            // and 250 for the next, with 160 points, give the label 60/150 and a bar of 0.4. With
            // no next row the label is Max, and the bar uses raw points over this level's
            // threshold, clamped to 0..1.
            if (mLabelPoint != null && mProgressBar != null)
            {
                int iPoint = iSeasonPoints;
                int iMaxPoint = info.mSeasonPointNum;
                FenbeNex.SeasonPointlevelItem nextInfo = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel(Level + 1);
                if (nextInfo != null)
                {
                    iPoint = iSeasonPoints - info.mSeasonPointNum;
                    iMaxPoint = nextInfo.mSeasonPointNum - info.mSeasonPointNum;
                    mLabelPoint.text = iPoint + "/" + iMaxPoint;
                }
                else
                {
                    mLabelPoint.text = "Max";
                }
                mProgressBar.value = Mathf.Clamp01((float)iPoint / (float)iMaxPoint);
            }
            #endregion
            mSpriteSeasonPointLevel.spriteName = info.mSeasonIcon;
            if (!bIsAnimation)
            {
                for (int i = 0; i < mSpriteSeasonStars.Length; i++)
                {
                    if (i < info.mStarLevel)
                    {
                        mSpriteSeasonStars[i].spriteName = "achieve_star_on";
                    }
                    else
                    {
                        mSpriteSeasonStars[i].spriteName = "achieve_star_off";
                        if (mHideStar)
                        {
                            mSpriteSeasonStars[i].gameObject.SetActive(false);
                        }
                    }
                }
                if (mStarGrid != null)
                {
                    mStarGrid.repositionNow = true;
                }
            }
            else
            {
                // With mStarLevel 3, gold stars 0 and 1 are shown. Index 2 and above are hidden
                // only when isUpLevel is true, and plain stars from index 3 on are hidden. Plain
                // stars use the gold loop's index, so the plain array must be at least as long as
                // the gold array.
                for (int i = 0, count = mSpriteSeasonGoldStars.Length; i < count; i++)
                {
                    if (i < (info.mStarLevel - 1))
                    {
                        mSpriteSeasonGoldStars[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        if (isUpLevel)
                        {
                            mSpriteSeasonGoldStars[i].gameObject.SetActive(false);
                        }
                    }
                    if (i >= info.mStarLevel)
                    {
                        mSpriteSeasonStars[i].gameObject.SetActive(false);
                    }
                }
                if (mStarGrid != null)
                {
                    mStarGrid.repositionNow = true;
                }
                // Schedules the animation for gold star mStarLevel-1, which the loop above left
                // hidden on a level-up. A star level of zero schedules nothing.
                if (info.mStarLevel > 0)
                {
                    mStarAnimator = mSpriteSeasonGoldStars[info.mStarLevel - 1].GetComponent<Animator>();
                    mIsUpLevel = isUpLevel;
                    Invoke("OnPlayStarAnimation", 1.0f);
                }
            }

        }
    }

    void OnPlayStarAnimation()
    {
        // Runs one second after an animated SetDisplay. Only a level-up activates and plays the
        // star; a drop only logs.
        if (mStarAnimator != null)
        {
            if (mIsUpLevel)
            {
                mStarAnimator.gameObject.SetActive(true);
                mStarAnimator.Play("SkillTree");
            }
            else
            {
                Debug.Log("Level drop!");//不做任何动画表现
            }
        }
    }

    void OnDestroy()
    {
        mLabelSeasonPointLevel = null;
        mSpriteSeasonPointLevel = null;
        for (int i = 0; i < mSpriteSeasonStars.Length; i++)
        {
            mSpriteSeasonStars[i] = null;
        }
        mSpriteSeasonStars = null;
        for (int i = 0; i < mSpriteSeasonGoldStars.Length; i++)
        {
            mSpriteSeasonGoldStars[i] = null;
        }
        mSpriteSeasonGoldStars = null;
        mStarAnimator = null;
        mStarGrid = null;
        mProgressBar = null;
        mLabelPoint = null;
    }
}
