/*
 * Updates the team score header and the capture-point markers of a versus battle. SetDisplay
 * orders the two scores by the local player's room side and sets fixed team titles. UpdateStandPos
 * recolors the background sprite of each held point, depending on whether the holder's side
 * matches the local player's. Both methods look up the local player on every call.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

/// <summary>
/// One capture point: its id, used as an index into the marker arrays; whether it is held; and the
/// holder's side, as an int compared with the local player's room side.
/// </summary>
public class StandInfo
{
    public int mID;
    public bool mHold;
    public int mSide;
}

public class UIVSBattleScore : MonoBehaviour
{
    public UILabel mLeftTitle;
    public UILabel mLeftValue;
    public UILabel mRightTitle;
    public UILabel mRightValue;
    public UISprite[] mStandPos;
    public UISprite[] mStandPosBg;
    string[] mPos = new string[] 
    {
        "zd_a", "zd_b", "zd_c"
    };
    string[] mPosBg = new string[] 
    {
        "zd_diana", "zd_dianb", "zd_dianc"
    };

    void OnDestroy()
    {
        mLeftTitle = null;
        mLeftValue = null;
        mRightTitle = null;
        mRightValue = null;
        for (int i = 0; i < mStandPos.Length; i++)
        {
            mStandPos[i] = null;
        }
        mStandPos = null;
        for (int i = 0; i < mStandPosBg.Length; i++)
        {
            mStandPosBg[i] = null;
        }
        mStandPosBg = null;
    }
	
	public void SetDisplay(int iAttackerScore, int iTargetScore)
    {
        TankActor localPlayerActor = TankActorManager.GetLocalPlayer();
        if (localPlayerActor == null)
        {
            Debug.Log("Tank Color GetLocalPlayer() null");
        }
        // The blue side puts the attacker score on the left; any other side, or no local player,
        // puts the target score there. The titles stay A team on the left and B team on the right
        // either way.
        if (localPlayerActor != null && localPlayerActor.GetRoomSide() == GSProto.RoomSide.enRoomSide_Blue)
        {
            mLeftValue.text = iAttackerScore.ToString();
            mRightValue.text = iTargetScore.ToString();
        }
        else
        {
            mLeftValue.text = iTargetScore.ToString();
            mRightValue.text = iAttackerScore.ToString();
        }
        mLeftTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_A_TEAM);
        mRightTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_B_TEAM);
    }

    public void UpdateStandPos(List<StandInfo> bHoldList)
    {
        if(bHoldList != null)
        {
            for (int i = 0; i < bHoldList.Count; i++)
            {
                if (bHoldList[i] == null)
                {
                    continue;
                }
                if(bHoldList[i].mHold)
                {
                    for(int j = 0; j < mStandPos.Length; j++)
                    {
                        // Ids outside the range of mStandPos match no index and are skipped;
                        // points that are not held keep their current sprite.
                        if(bHoldList[i].mID == j)
                        {
                            TankActor localPlayerActor = TankActorManager.GetLocalPlayer();
                            if(localPlayerActor == null)
                            {
                                Debug.Log("Tank Color GetLocalPlayer() null");
                            }
                            if (localPlayerActor != null && bHoldList[i].mSide == (int)localPlayerActor.GetRoomSide())
                            {
                                // Appends the number to the base name, e.g. "zd_diana" becomes
                                // "zd_diana1" for the local side and "zd_diana2" for the other
                                // side.
                                mStandPosBg[j].spriteName = mPosBg[j] + 1;
                            }
                            else
                            {
                                mStandPosBg[j].spriteName = mPosBg[j] + 2;
                            }
                        }
                    }
                }
            }
        }

    }
}
