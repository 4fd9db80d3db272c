/*
 * Fills one row of a ranking list from a RankPlayerInfo. It sets the portrait, name, ranking value
 * and position, and picks the row background. The row of the local player is found by comparing
 * UUIDs and gets its own background. Other rows alternate between two backgrounds by the parity of
 * their rank position.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildHeroRankItemScript : LMBaseCellScript {
    public UITextureInfo mTexturePlayer;     // 玩家头像
	public UILabel		 mLabelPlayerName;
    public UILabel		 mLabelCapNum;
    public UILabel       mLabelRankNum;

    private RankPlayerInfo mData;
    public UISprite mSpriteBg;

    public void SetDisPlay(RankPlayerInfo data, int iHeroID)
	{
		mData = data;
		if (mData != null)
		{
            // A head ID of 0 falls back to portrait 1.
            if(data.iHeadID == 0)
            {
                mTexturePlayer.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1));
            }
            else
            {
                mTexturePlayer.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID));
            }
			mLabelPlayerName.text = data.strName;
			mLabelCapNum.text = data.iRankData.ToString();
            mLabelRankNum.text = data.iRankPos.ToString();

            Actor ac = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if(ac != null)
            {
                PlayInfoData playinfo = ac.GetPlayInfoData();
                if(playinfo != null)
                {
                    // The local player's row is marked first, and other rows alternate. For
                    // example, rank 4 gets "band_kuang_general" and rank 5 gets
                    // "band_kuang_general2".
                    if (playinfo.mUUID == data.strUUID  )
                    {
                        mSpriteBg.spriteName = "band_kuang_mine";
                    }
                    else if (data.iRankPos % 2 == 0)
                    {
                        mSpriteBg.spriteName = "band_kuang_general";
                    }
                    else
                    {
                        mSpriteBg.spriteName = "band_kuang_general2";
                    }
                }
            }

		}
	}
	private void OnDestroy()
	{
		mTexturePlayer = null;
		mLabelPlayerName = null;
		mLabelCapNum = null;
        mLabelRankNum = null;
		mData = null;
        mSpriteBg = null;
	}
}
