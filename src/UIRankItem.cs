/*
 * Renders one scoreboard row for UIRank: the rank text, the name coloured by whose row it is, and
 * a score whose format depends on the fight rule. Team rules also get a same-side or other-side
 * icon. SetDisplay fills the row from a RankItem, and SetDefault turns it into an empty
 * placeholder that shows only its rank.
 */
using GSProto;
using UnityEngine;

public class UIRankItem : MonoBehaviour
{
    public UILabel mRank;
    public UILabel mRankAndName;
    public UILabel mKillAndDeath;
    public UISprite mClolorIndex;
    public UILabel mNoBody;

    private void OnDestroy()
    {
        this.mRank = null;
        this.mRankAndName = null;
        this.mKillAndDeath = null;
        this.mClolorIndex = null;
        this.mNoBody = null;
    }

    /// <summary>
    /// A null rankItem leaves the row untouched. Otherwise, the placeholder label and side icon are
    /// hidden first, and the side icon is shown again only for team rules.
    /// </summary>
    public void SetDisplay(RankItem rankItem, int iSelfID, bool bMyItem)
    {
        if (rankItem != null)
        {
            // Ranks 1 to 3 show a bare number and later ranks add a dot, so 3 shows "3" and 4
            // shows "4.". SetDefault uses the same rule with a 0-based index.
            if (rankItem.mRankIndex < 4)
            {
                this.mRank.text = rankItem.mRankIndex.ToString();
            }
            else
            {
                this.mRank.text = rankItem.mRankIndex + ".";
            }

            if (rankItem.mRankName != null)
            {
                this.mRankAndName.text = rankItem.mRankName;

                // An iSelfID of 0 is replaced by the local player's handle, when one exists,
                // before the rows are compared.
                if(iSelfID == 0 && TankActorManager.GetLocalPlayer() != null)
                {
                    iSelfID = TankActorManager.GetLocalPlayer().GetHandle();
                }

                // The dedicated self row is always green (159, 250, 109). In the list, the local
                // player's entry is yellow and every other entry is white.
                if (!bMyItem)
                {
                    if (rankItem.mHandleID == iSelfID)
                    {
                        this.mRankAndName.color = new Color(1.0f, 1.0f, 0.0f, 1.0f);
                    }
                    else
                    {
                        this.mRankAndName.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
                    }
                }
                else
                {
                    this.mRankAndName.color = new Color(159f / 255f, 250f / 255f, 109f / 255f, 255f / 255f);
                }

            }
            if (mNoBody.gameObject.activeSelf)
            {
                mNoBody.gameObject.SetActive(false);
            }
            if (mClolorIndex.gameObject.activeSelf)
            {
                mClolorIndex.gameObject.SetActive(false);
            }


            if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team
               || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship
               || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense
               || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship
               || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander
               || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer
               || LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight)
            {
                // Team rules show kills/deaths, for example "5/2".
                this.mKillAndDeath.text = rankItem.mRankKill + "/" + rankItem.mDeathCount;
                this.mClolorIndex.gameObject.SetActive(true);

                TankActor actor = TankActorManager.GetLocalPlayer();

                // If either the local player or this row's player can't be found, the method
                // returns with the icon still active and its earlier sprite.
                if (actor == null)
                {
                    Debug.Log("Tank Rank GetLocalPlayer() null");
                    return;
                }

                int playerid = rankItem.mHandleID;
                TankActor player = TankActorManager.GetPlayer(playerid);

                if (player == null)
                {
                    Debug.Log("Tank Player GetLocalPlayer() null");
                    return;
                }

                // Compares room sides: "zd_ico8" marks the local player's side and "zd_ico7" the
                // other side.
                if (player.GetRoomSide() == actor.GetRoomSide())
                {
                    this.mClolorIndex.spriteName = "zd_ico8";
                }
                else
                {
                    this.mClolorIndex.spriteName = "zd_ico7";
                }
            }
            else if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight)
            { 
                this.mKillAndDeath.text = rankItem.mRankKill.ToString();
                if (this.mClolorIndex.gameObject.activeSelf)
                {
                    this.mClolorIndex.gameObject.SetActive(false);
                }
            }
            else
            {
                // Other rules show the integral score, with 0 or negative values shown as "0".
                if (rankItem.mIntegral > 0)
                {
                    this.mKillAndDeath.text = rankItem.mIntegral.ToString();
                }
                else
                {
                    this.mKillAndDeath.text = "0";
                }

                if (this.mClolorIndex.gameObject.activeSelf)
                {
                    this.mClolorIndex.gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Takes a 0-based slot index: index 2 shows "3" and index 5 shows "6.". It clears the name and
    /// score, resets the colour to white, hides the side icon and shows the placeholder label.
    /// </summary>
    public void SetDefault(int iRankIndex)
    {
        if(iRankIndex < 3)
        {
            this.mRank.text = (iRankIndex + 1) + "";
        }
        else
        {
            this.mRank.text = (iRankIndex + 1) + ".";
        }

        if (this.mClolorIndex.gameObject.activeSelf)
        {
            this.mClolorIndex.gameObject.SetActive(false);
        }

        if (!mNoBody.gameObject.activeSelf)
        {
            mNoBody.gameObject.SetActive(true);
        }

        this.mRankAndName.text = string.Empty;
        this.mRankAndName.color = new Color(1.0f,1.0f,1.0f,1.0f);
        this.mKillAndDeath.text = string.Empty;
    }
}
