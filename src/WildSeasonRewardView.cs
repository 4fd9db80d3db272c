/*
 * Builds the season reward view for the local player's actor. It redraws the rank badge from the
 * player's season points and reads the current and next level rows from PlayerFactory. It then
 * fills the current reward slots, the season end countdown, and either the next-level rewards or a
 * max-level marker. ItemFactory converts a CSV string in each row into reward lists. Page 1 holds
 * the rewards and page 2 the rules help, and the click handlers switch between them. Closing
 * destroys the owning singleton directly, with no UI stack pop.
 */
using System.Collections.Generic;
using UnityEngine;

public class WildSeasonRewardView : MonoBehaviour
{
    public UILabel[] mLabelRewards;
    public UISprite[] mSpriteRewards;
    public UILabel[] mLabelNextRewards;
    public UISprite[] mSpriteNextRewards;
    public GameObject mCurrentRewardObj;
    public GameObject mMaxLevelObj;
    public GameObject mNextLevelObj;
    public UILabel mLabelFinishLeftTime;
    public WildSeasonLevelScript mSeasonLevel;
    public Animator mRoot;
    public GameObject mPage1;
    public GameObject mPage2;
    public UILabel mLabelSeasonNameLoc;

    public void Open()
    {
        Actor zeroActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (zeroActor != null)
        {
            var playinfoData = zeroActor.GetPlayInfoData();
            if (playinfoData != null)
            {
                if (mSeasonLevel != null)
                {
                    mSeasonLevel.SetDisplay(playinfoData.mSeasonPoints, false, true);
                }
                // The level and its row are looked up again here, apart from mSeasonLevel, to read
                // the name key and the reward list.
                int iSeasonPointLevel = LMMonoSignleton<PlayerFactory>.GetInstance().GetPlayerSeasonPointLevelByNum(playinfoData.mSeasonPoints);
                FenbeNex.SeasonPointlevelItem itemData = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel(iSeasonPointLevel);
                if(itemData != null)
                {
                    mLabelSeasonNameLoc.text = LMMonoSignleton<LocManager>.GetInstance().GetText(itemData.mSeasonLevelNameLoc);
                }
                FenbeNex.SeasonPointlevelItem nextData = LMMonoSignleton<PlayerFactory>.GetInstance().GetSeasonPointLevelItemByLevel(iSeasonPointLevel + 1);
                List<GSProto.AwardUnit> awardUnitList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(itemData.mSeasonReward);
                mLabelFinishLeftTime.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(playinfoData.mSeasonFinishLeftTime);
                // Unlike the settlement panel, two rewards fill slots 0 and 1 from the left. Other
                // counts leave the slots untouched.
                switch (awardUnitList.Count)
                {
                    case 1:
                        mSpriteRewards[0].spriteName = GetAwardUnitIcon(awardUnitList[0].iId);
                        mSpriteRewards[0].gameObject.SetActive(true);
                        mSpriteRewards[1].gameObject.SetActive(false);
                        mSpriteRewards[2].gameObject.SetActive(false);

                        mLabelRewards[0].text = awardUnitList[0].iVal.ToString();
                        mLabelRewards[0].gameObject.SetActive(true);
                        mLabelRewards[1].gameObject.SetActive(false);
                        mLabelRewards[2].gameObject.SetActive(false);
                        break;
                    case 2:
                        mSpriteRewards[0].spriteName = GetAwardUnitIcon(awardUnitList[0].iId);
                        mSpriteRewards[1].spriteName = GetAwardUnitIcon(awardUnitList[1].iId);
                        mSpriteRewards[0].gameObject.SetActive(true);
                        mSpriteRewards[1].gameObject.SetActive(true);
                        mSpriteRewards[2].gameObject.SetActive(false);

                        mLabelRewards[0].text = awardUnitList[0].iVal.ToString();
                        mLabelRewards[1].text = awardUnitList[1].iVal.ToString();
                        mLabelRewards[0].gameObject.SetActive(true);
                        mLabelRewards[1].gameObject.SetActive(true);
                        mLabelRewards[2].gameObject.SetActive(false);
                        break;
                    default:
                        break;
                }
                // Moves the reward group left by 60 units for each reward past the first. One
                // reward gives 0, two give 60, and an empty list gives -60, which moves it right.
                mCurrentRewardObj.transform.localPosition -= new Vector3(60 * (awardUnitList.Count - 1), 0, 0);
                // Equal level numbers in the current and next rows are treated as the top level,
                // so only the max marker is shown.
                if (itemData.mSeasonPointLevel == nextData.mSeasonPointLevel)
                {
                    mMaxLevelObj.SetActive(true);
                    mNextLevelObj.SetActive(false);
                }
                else
                {
                    List<GSProto.AwardUnit> awardNextUnitList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(nextData.mSeasonReward);
                    switch (awardNextUnitList.Count)
                    {
                        case 1:
                            mSpriteNextRewards[0].spriteName = GetAwardUnitIcon(awardNextUnitList[0].iId);
                            mSpriteNextRewards[0].gameObject.SetActive(true);
                            mSpriteNextRewards[1].gameObject.SetActive(false);
                            mSpriteNextRewards[2].gameObject.SetActive(false);

                            mLabelNextRewards[0].text = awardNextUnitList[0].iVal.ToString();
                            mLabelNextRewards[0].gameObject.SetActive(true);
                            mLabelNextRewards[1].gameObject.SetActive(false);
                            mLabelNextRewards[2].gameObject.SetActive(false);
                            break;
                        case 2:
                            mSpriteNextRewards[0].spriteName = GetAwardUnitIcon(awardNextUnitList[0].iId);
                            mSpriteNextRewards[1].spriteName = GetAwardUnitIcon(awardNextUnitList[1].iId);
                            mSpriteNextRewards[0].gameObject.SetActive(true);
                            mSpriteNextRewards[1].gameObject.SetActive(true);
                            mSpriteNextRewards[2].gameObject.SetActive(false);

                            mLabelNextRewards[0].text = awardNextUnitList[0].iVal.ToString();
                            mLabelNextRewards[1].text = awardNextUnitList[1].iVal.ToString();
                            mLabelNextRewards[0].gameObject.SetActive(true);
                            mLabelNextRewards[1].gameObject.SetActive(true);
                            mLabelNextRewards[2].gameObject.SetActive(false);
                            break;
                        default:
                            break;
                    }
                    // Uses the same 60-unit offset rule as the current rewards, applied to the
                    // next-level group.
                    mNextLevelObj.transform.localPosition -= new Vector3(60 * (awardNextUnitList.Count - 1), 0, 0);
                    mMaxLevelObj.SetActive(false);
                    mNextLevelObj.SetActive(true);
                }
            }
        }
        // Reached on every Open, even without an actor, so the window always opens on the rewards
        // page.
        mPage2.SetActive(false);
        mPage1.SetActive(true);
    }
    /// <summary>
    /// The same id mapping as the settlement panel, but with this view's sprite names. Other ids
    /// give an empty name.
    /// </summary>
    string GetAwardUnitIcon(int iPropID)
    {
        string iIcon = string.Empty;
        if (iPropID == 1)
        {
            iIcon = "ic_coins4";
        }
        else if (iPropID == 2)
        {
            iIcon = "ic_gems4";
        }
        return iIcon;
    }
    public void OnCloseClick()
    {
        // Destroys the singleton without a UIRootCacheManager pop, matching
        // WildSeasonRewardViewSgl, which never pushes an entry.
        WildSeasonRewardViewSgl.Hidden();
    }

    public void OnRuleHelpClick()
    {
        mPage1.SetActive(false);
        mPage2.SetActive(true);
    }

    public void OnHelpClose()
    {
        mPage1.SetActive(true);
        mPage2.SetActive(false);
    }
    void OnDestroy()
    {
        for (int i = 0; i < mLabelRewards.Length; i++)
        {
            mLabelRewards[i] = null;
        }
        mLabelRewards = null;
        for (int i = 0; i < mSpriteRewards.Length; i++)
        {
            mSpriteRewards[i] = null;
        }
        mSpriteRewards = null;
        for (int i = 0; i < mLabelNextRewards.Length; i++)
        {
            mLabelNextRewards[i] = null;
        }
        mLabelNextRewards = null;
        for (int i = 0; i < mSpriteNextRewards.Length; i++)
        {
            mSpriteNextRewards[i] = null;
        }
        mSpriteNextRewards = null;
        mMaxLevelObj = null;
        mNextLevelObj = null;
        mCurrentRewardObj = null;
        mRoot = null;
        mLabelFinishLeftTime = null;
        mPage1 = null;
        mPage2 = null;
        mLabelSeasonNameLoc = null;
    }
}
