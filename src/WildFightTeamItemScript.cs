/*
 * Grid cell that shows one team from a team list: its name, season cup count, member count as
 * current/max and flag icon. It keeps the team UUID so a click handler can read it from the cell.
 */
using UnityEngine;

public class WildFightTeamItemScript : LMBaseCellScript
{
    public UITextureInfo mTextureFightTeamIcon;

    public UILabel mLabelName;

    public UILabel mLabelMemberNum;

    public UILabel mLabelFightCapNum;

    public string mUUID = string.Empty;

    private int mIndex;

    public void SetDisPlay(GSProto.TeamListInfo teamItem, int iIndex)
    {
        // A null team leaves the cell unchanged, including its previous UUID.
        if (teamItem != null)
        {
            mIndex = iIndex;
            mLabelName.text = teamItem.strTeamName;
            mLabelFightCapNum.text = teamItem.iSeasonCupNum.ToString();
            mLabelMemberNum.text = teamItem.iTeamMemberCount + "/" + teamItem.iTeamMaxMemberCount;
            mUUID = teamItem.strTeamUUID;
            FenbeNex.TeamFlagItem getIcon = LMMonoSignleton<FightTeamFactory>.GetInstance().GetTeamFlagItem(teamItem.iTeamFlagID);
            // The icon keeps its old texture when no flag item exists for the ID.
            if (getIcon != null )
            {
                mTextureFightTeamIcon.SetDisplay(getIcon.mIcon,false);
            }
        }
    }

    /// <summary>
    /// Clears the label references and then calls the base cleanup; new hides the base method
    /// instead of overriding it.
    /// </summary>
    private new void OnDestroy()
    {
        mTextureFightTeamIcon = null;
        mLabelName = null;
        mLabelMemberNum = null;
        mLabelFightCapNum = null;
        base.OnDestroy();
    }
}
