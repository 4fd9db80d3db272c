/*
 * Fills the season-end panel from a CMD_SEASON_FINISH_SC message. It shows a localized title, the
 * cup level after and before the season (both drawn by WildSeasonLevelScript without animation)
 * and up to two reward slots. Closing goes through UISeasonSettlementSgl.PopHidden, which destroys
 * the singleton that owns this panel.
 */
using System.Collections.Generic;
using UnityEngine;
using GSProto;

public class UISeasonSettlement : MonoBehaviour
{
    public UILabel mTitle;
    public UILabel[] mLabelRewards;
    public UISprite[] mSpriteRewards;
    public WildSeasonLevelScript mSeasonLevel;
    public WildSeasonLevelScript mLastSeasonLevel;

    void OnDestroy()
    {
        mTitle = null;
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
        mSeasonLevel = null;
        mLastSeasonLevel = null;
    }

    public void Open(CMD_SEASON_FINISH_SC data)
    {
        mTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_SEASONSETTLEMENT_TITLE);
        mSeasonLevel.SetDisplay(data.iCup, false, true);
        mLastSeasonLevel.SetDisplay(data.iCupBeforeSeason, false, true);
        List<AwardUnit> awardList = data.awardList;
        // The slot layout depends on the reward count. One reward uses slot 0. Two rewards use
        // slots 1 and 2 and hide slot 0. Any other count, including zero, leaves the slots as they
        // were. Each array is indexed up to 2, so it needs three entries.
        switch (awardList.Count)
        {
            case 1:
                mSpriteRewards[0].spriteName = GetAwardUnitIcon(awardList[0].iId);
                mSpriteRewards[0].gameObject.SetActive(true);
                mSpriteRewards[1].gameObject.SetActive(false);
                mSpriteRewards[2].gameObject.SetActive(false);

                mLabelRewards[0].text = awardList[0].iVal.ToString();
                mLabelRewards[0].gameObject.SetActive(true);
                mLabelRewards[1].gameObject.SetActive(false);
                mLabelRewards[2].gameObject.SetActive(false);
                break;
            case 2:
                mSpriteRewards[1].spriteName = GetAwardUnitIcon(awardList[0].iId);
                mSpriteRewards[2].spriteName = GetAwardUnitIcon(awardList[1].iId);
                mSpriteRewards[0].gameObject.SetActive(false);
                mSpriteRewards[1].gameObject.SetActive(true);
                mSpriteRewards[2].gameObject.SetActive(true);

                mLabelRewards[1].text = awardList[0].iVal.ToString();
                mLabelRewards[2].text = awardList[1].iVal.ToString();
                mLabelRewards[0].gameObject.SetActive(false);
                mLabelRewards[1].gameObject.SetActive(true);
                mLabelRewards[2].gameObject.SetActive(true);
                break;
            default:
                break;
        }
    }

    public void OnCloseClick()
    {
        UISeasonSettlementSgl.PopHidden();
    }
    /// <summary>
    /// Maps prop id 1 and id 2 to fixed sprite names. Any other id gives an empty sprite name.
    /// </summary>
    string GetAwardUnitIcon(int iPropID)
    {
        string iIcon = string.Empty;
        if (iPropID == 1)
        {
            iIcon = "ic_coins";
        }
        else if (iPropID == 2)
        {
            iIcon = "ic_gems";
        }
        return iIcon;
    }
}
