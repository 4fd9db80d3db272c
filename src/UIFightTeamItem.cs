/*
 * Draws one row of a team list. It shows the flag icon looked up by ID, the name, the cup count,
 * the member count as current/max and an apply marker. The background alternates by row index and
 * is swapped for a highlight while the row is selected.
 */
using UnityEngine;
using FenbeNex;


public class UIFightTeamItem:LMBaseCellScript
{
    public UIHeadPortrait mFlag;
    public UILabel mLabelTeamName;
    public UILabel mLabelCapNum;
    public UILabel mLabelCapMemberCount;
    public GameObject mApplyObj;
    public UISprite mSpriteBg;

    private int mIndex;
    public void SetDisPlay(GSProto.TeamListInfo teamItem,int iIndex)
    {
        // A null entry keeps everything from the previous draw, including mIndex.
        if (null != teamItem)
        {
            mIndex = iIndex;
            FenbeNex.TeamFlagItem flagItem = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(teamItem.iTeamFlagID);
            if (null != flagItem)
            { 
                mFlag.SetDisplay(flagItem.mIcon);
            }
            mLabelTeamName.text = teamItem.strTeamName;
            mLabelCapNum.text = teamItem.iSeasonCupNum.ToString();
            // For example, 3 members with a limit of 20 shows 3/20.
            mLabelCapMemberCount.text = teamItem.iTeamMemberCount + "/" + teamItem.iTeamMaxMemberCount;
            if (teamItem.iApplyTime > 0)
            {
                mApplyObj.SetActive(true);
            }
            else
            {
                mApplyObj.SetActive(false);
            }

            // Even and odd indices use different background sprites, which gives a striped list.
            if (mIndex % 2 == 0)
            {
                mSpriteBg.spriteName = "diban_6";
            }
            else
            {
                mSpriteBg.spriteName = "diban_7";
            }
        }
    }
    public void SetSelect(bool isSelected)
    {
        if (isSelected)
        {
            mSpriteBg.spriteName = "diban_8";
       
        }
        else
        {
            // Deselecting restores the striped background from the mIndex stored by the last
            // SetDisPlay.
            if (mIndex % 2 == 0)
            {
                mSpriteBg.spriteName = "diban_6";
            }
            else
            {
                mSpriteBg.spriteName = "diban_7";
            }
        }

      
    }
    void OnDestroy()
    {

        mFlag = null;
        mLabelTeamName = null;
        mLabelCapNum = null;
        mLabelCapMemberCount = null;
        mApplyObj = null;
        mSpriteBg = null;
        base.OnDestroy();
    }
}
