/*
 * Fills a player profile panel from a CMD_QUERY_SEGMENT_SC reply. SetDisplay looks up the personal
 * segment in SegmentManager and the team segment in TeamSegmentManager by their ids, then sets a
 * name, an icon and two star rows for each. Cup and exp values are written whatever the lookups
 * return. In each row the star objects show the stars earned and the mask objects show the
 * segment's maximum.
 */
using UnityEngine;

public class UIAchievement : MonoBehaviour
{
    public UILabel mName;
    public UILabel mAchievement;
    public UILabel mCupCount;
    public UILabel mKillCount;
    public UISprite mAchievementIcon;
    public GameObject[] mStarMaskArray;
    public GameObject[] mStarArray;

    public UILabel mJunName;
    public UISprite mJunIcon;
    public GameObject[] mJunStarMaskArray;
    public GameObject[] mJunStarArray;

    /// <summary>
    /// Every array field must be assigned, since its Length is read here without a null check.
    /// </summary>
    void OnDestroy()
    {
        mName = null;
        mAchievement = null;
        mCupCount = null;
        mKillCount = null;
        mAchievementIcon = null;

        for (int i = 0; i < mStarMaskArray.Length; i++)
        {
            mStarMaskArray[i] = null; 
        }
        mStarMaskArray = null;
        for (int i = 0; i < mStarArray.Length; i++)
        {
            mStarArray[i] = null;
        }
        mStarArray = null;
        mJunName = null;
        mJunIcon = null;
        for (int i = 0; i < mJunStarMaskArray.Length; i++)
        {
            mJunStarMaskArray[i] = null;
        }
        mJunStarMaskArray = null;
        for (int i = 0; i < mJunStarArray.Length; i++)
        {
            mJunStarArray[i] = null;
        }
        mJunStarArray = null;
    }

    public void SetDisplay(GSProto.CMD_QUERY_SEGMENT_SC res)
    {
        //Account
        string strUUID = res.accountInfo.strUUID;
        // The name shown comes from the locally saved NickName preference, not from the reply;
        // with no saved key the label is empty.
        string nickname = PlayerPrefs.GetString("NickName", string.Empty);
        mName.text = nickname != string.Empty ? nickname : string.Empty;

        //Seg
        int iSegment = res.segmentInfo.iSegment;
        // If the segment id has no config entry, the stars, title and icon keep their previous
        // values.
        FenbeNex.SegmentItem segItem = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(iSegment);
        if (segItem != null)
        {
            int iStar = res.segmentInfo.iStar;
            // Earned stars: with iStar 2 and five star objects, objects 0 and 1 are shown and 2 to
            // 4 are hidden.
            for (int i = 0; i < mStarArray.Length; i++)
            {
                if (i < iStar)
                {
                    mStarArray[i].SetActive(true);
                }
                else
                {
                    mStarArray[i].SetActive(false);
                }
            }

            int maxStar = segItem.mMaxStar;
            // Mask slots are shown up to the segment's mMaxStar, so a maximum of 3 lights masks 0
            // to 2 whatever the earned count.
            for (int i = 0; i < mStarMaskArray.Length; i++)
            {
                if (i < maxStar)
                {
                    mStarMaskArray[i].SetActive(true);
                }
                else
                {
                    mStarMaskArray[i].SetActive(false);
                }
            }

            // The title is the localized segment name and description joined by a space; both
            // config ids are cast to enLanguage keys.
            mAchievement.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segItem.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segItem.mNameDes);
            string icon = segItem.mSegmentIcon;
            mAchievementIcon.spriteName = icon;
        }

        //Cup
        int iCup = res.segmentInfo.iCup;
        mCupCount.text = iCup.ToString();

        //Exp
        int iExp = res.segmentInfo.iExp;
        // mKillCount shows the reply's iExp value.
        mKillCount.text = iExp.ToString();

        //Team Seg
        int iTeamSegment = res.segmentInfo.iTeamSegment;
        FenbeNex.TeamSegmentItem teamSegItem = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(iTeamSegment);
        if (teamSegItem != null)
        {
            mJunName.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)teamSegItem.mName);
            string icon = teamSegItem.mSegmentIcon;
            mJunIcon.spriteName = icon;

            int iTeamStar = res.segmentInfo.iTeamStar;
            for (int i = 0; i < mJunStarArray.Length; i++)
            {
                if (i < iTeamStar)
                {
                    mJunStarArray[i].SetActive(true);
                }
                else
                {
                    mJunStarArray[i].SetActive(false);
                }
            }

            // For team stars the mask count comes from mMaxScore rather than from a max-star
            // field.
            int maxStar = teamSegItem.mMaxScore;
            for (int i = 0; i < mJunStarMaskArray.Length; i++)
            {
                if (i < maxStar)
                {
                    mJunStarMaskArray[i].SetActive(true);
                }
                else
                {
                    mJunStarMaskArray[i].SetActive(false);
                }
            }
        }
    }
}
