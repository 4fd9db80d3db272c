/*
 * Fills one leaderboard row from a RankPlayerInfo: head icon, team and player name, rank value and
 * rank position. The ranking mode decides whether the row shows a cup with the value, the value
 * alone, or a season level badge. The row background switches to a highlighted sprite when the
 * entry's UUID matches the local player's.
 */
using GSProto;
using UnityEngine;

/// <summary>
/// 视图列表排行榜脚本
/// </summary>
public class WildPlayerItemScript : LMBaseCellScript
{
	//头像
	public UITextureInfo mTexturePlayer;

	//玩家名称
	public UILabel mLabelPlayerName;

	//玩家奖杯数
	public UILabel mLabelCapNum;

	//排行的名次
	public UILabel mLabelRankNum;

	//排行背板
	public UISprite mSpriteRankBg;

	//勇者等级
	public WildSeasonLevelScript mSeasonLevelScript;

	//奖杯图片
	public UISprite mSpriteCup;

    private GSProto.RankPlayerInfo mData;

    public UILabel mLabelTeamName;

    public void SetDisPlay(GSProto.RankPlayerInfo data,bool bIsActivity = false,PlayerRankingMode Mode = PlayerRankingMode.CupRankingMode)
    {
		mData = data;

        if (mData != null)
        {
			//头像信息
			if(data.iHeadID == 0)
			{
				// A head ID of 0 falls back to head portrait 1.
				mTexturePlayer.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1),true);
			}
			else
			{
				mTexturePlayer.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID),true);  
			}

            mLabelTeamName.text = data.sTeamName;
			//玩家的名字
			mLabelPlayerName.text = data.strName;

			//玩家的奖杯数
			mLabelCapNum.text = data.iRankData.ToString();

			// ActivityMode shows the value without a cup, CupRankingMode shows it with a cup, and
			// GradingRankingMode hides both and shows the season level built from iValiant.
			switch(Mode)
			{
			case PlayerRankingMode.ActivityMode:
				mSpriteCup.gameObject.SetActive(false);
				mSeasonLevelScript.gameObject.SetActive(false);
				mLabelCapNum.gameObject.SetActive(true);
				break;

			case PlayerRankingMode.CupRankingMode:
                mSpriteCup.gameObject.SetActive(true);
                mSeasonLevelScript.gameObject.SetActive(false);
                mLabelCapNum.gameObject.SetActive(true);
                break;

			case PlayerRankingMode.GradingRankingMode:
				mSpriteCup.gameObject.SetActive(false);
				mLabelCapNum.gameObject.SetActive(false);
				mSeasonLevelScript.SetDisplay(data.iValiant,false,true);
				mSeasonLevelScript.gameObject.SetActive(true);
				break;
			}

            // A position of 0 leaves the label untouched, so a reused row keeps its earlier text.
            if (data.iRankPos != 0)
            {
                mLabelRankNum.text = data.iRankPos.ToString();
            }

			Actor player = LMMonoSignleton<GameManager>.GetInstance ().GetActor ();
			if(player != null)
			{
				PlayInfoData playData = player.GetPlayInfoData ();
				if(playData != null)
				{
					// The background is chosen only when both the actor and its play data exist;
					// otherwise the sprite stays as it was.
					if(playData.mUUID == data.strUUID)
					{
						mSpriteRankBg.spriteName = "band_kuang_mine";
					}
					else
					{
						mSpriteRankBg.spriteName = "band_kuang_general";
					}
				}
			}
        }
    }

	void OnDestroy()
	{
		mSpriteRankBg = null;

		mTexturePlayer = null;
		mLabelPlayerName = null;
		mLabelCapNum = null;
		mLabelRankNum = null;
		mData = null;
        mLabelTeamName = null;
        mSpriteCup = null;
	}
}
