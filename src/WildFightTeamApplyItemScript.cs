/*
 * One row in the fight team's join-request list. It shows the applicant's head icon, name and cup
 * count, and sends an accept or reject for that applicant through the player's fight team
 * subsystem.
 */
using UnityEngine;
using GSProto;
using FenbeNex;

public class WildFightTeamApplyItemScript : LMBaseCellScript
{
    public UITextureInfo mTextureHead;
    public UILabel mLabelPlayerName;
    public UILabel mLabelCupNum;

    TeamApplyInfo mData;

    /// <summary>
    /// A null entry is stored but leaves the widgets showing whatever the previous data set.
    /// </summary>
    public void SetDisPlay(TeamApplyInfo data)
    {
        mData = data;
        if (mData != null)
        {
            mTextureHead.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(mData.iHead));
            mLabelPlayerName.text = mData.strName;
            mLabelCupNum.text = mData.iCup.ToString();
        }
    }

    public void OnReFusedClick()
    {
        Actor actor = GameManager.GetInstance().GetActor();
        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();
        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }

        // Rejects the request by sending the player's own team UUID, the applicant's UUID and
        // false; OnAcceptClick sends true instead. mData must have been set by SetDisPlay first.
        fightTeamSys.SendDealWithApplyRequest(fightTeamSys.mPlayerTeamInfo.strTeamUUID, mData.strUUID, false);
    }

    public void OnAcceptClick()
    {
        Actor actor = GameManager.GetInstance().GetActor();

        if (actor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        FightTeamSystem fightTeamSys = actor.GetSubSystem<FightTeamSystem>();

        if (fightTeamSys == null)
        {
            Debug.Log("fightTeamSys is null");
            return;
        }
        fightTeamSys.SendDealWithApplyRequest(fightTeamSys.mPlayerTeamInfo.strTeamUUID, mData.strUUID, true);
    }

    void OnDestroy()
    {
        mTextureHead = null;
        mLabelPlayerName = null;
        mLabelCupNum = null;
        // Calls the base cell cleanup after clearing this row's own references.
        base.OnDestroy();
    }
}
