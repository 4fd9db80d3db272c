/*
 * Fills one player's head slot with a name, segment icons, a tank skin image, leader and kick
 * markers, and a championship state label. The two data-driven SetDisplay overloads store their
 * source object and then forward to the general SetDisplay. That method switches on the game rule
 * to choose which rank icon and which tank image or state label to show. The stored RoomMember is
 * later read by OnKick and OnKickEvent, and the stored FightActor is read in the championship
 * branch, so the matching overload must run before either path.
 */
using UnityEngine;
using GSProto;

public class TankPlayerHeadScript : MonoBehaviour
{
	//头像板子，包括背景，排位，chosen信息等
	public UISprite mBoard;
	//坦克头像
	public UITextureInfo mTank;
	//排位前面的图标
	public UISprite mRank;
    //近战排位图标
    public UISprite mMeeleRank;
	//玩家name
	public UILabel mName;
	//房主图标
	public UISprite mLeader;
	//踢封玩家图标
	public UISprite mKick;
	//什么都没有的时候的显示信息
	public UILabel mNoOneDes;
	// 状态
	public UILabel mChamState;

	/// <summary>
	/// Set only by the RoomMember overload; OnKick and OnKickEvent read its name and member ID.
	/// </summary>
	private RoomMember mMember;

	/// <summary>
	/// Set only by the FightActor overload; the championship branch reads its iState.
	/// </summary>
	private FightActor mFightActor;

	void OnDestroy()
	{
		mBoard = null;
		mTank = null;
		mRank = null;
		mMeeleRank = null;
		mName = null;
		mLeader = null;
		mKick = null;
		mNoOneDes = null;
	}

	//初始化
	public void SetDisplay(RoomGameRule mapType, RoomMember member, bool CanKick)
	{
		mMember = member;
		// The team segment is passed as rank and the plain segment as meeleRank, so each feeds its
		// own icon.
		SetDisplay(string.Empty, member.iTankID, mapType, member.segmentInfo.iTeamSegment, member.segmentInfo.iSegment, 
			member.strName, member.bOwner, CanKick,member.iTankSkinID);
	}

	public void SetDisplay(FightActor data, bool isLeader)
	{
		mFightActor = data;
		// Forces the championship rule so the state label follows data.iState; kicking is off and
		// skin ID 0 is passed.
		SetDisplay(string.Empty, data.iTankId, RoomGameRule.enRoomGameRule_Championship,
		            data.iTeamSegment, data.iSegment, data.strName, isLeader, false,0);
	}

	public void SetDisplay(string boardStr = "", int tankId = 0, RoomGameRule mapType = RoomGameRule.enRoomGameRule_Team, int rank = 0, 
        int meeleRank = 0, string nameStr = "", bool isLeader = false, bool isCanKick = false,int iSkinID = 0)
	{
		// An empty boardStr leaves the board object's name unchanged.
		if(null != mBoard && !boardStr.Equals(string.Empty))
		{
			mBoard.name = boardStr;
		}

		if (null != mName)
		{
			mName.text = nameStr;
		}

		if (null != mRank)
		{
            // Both icons start hidden and the rule switch below decides visibility, so a positive
            // rank here only sets the sprite and position.
            mRank.gameObject.SetActive(false);
            if (rank > 0)
            {
                mRank.spriteName = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(rank).mSegmentIcon;
                
                // Places the icon to the left of the name: with the name at x 0 and width 100 and
                // the icon width 20, x = 0 - 60 + 1 = -59. This reads mName, so it needs the name
                // label assigned.
                mRank.transform.localPosition = new Vector3(mName.transform.localPosition.x -
                    (mName.localSize.x + mRank.localSize.x) / 2 + 1, mRank.transform.localPosition.y, 0);
            }
		}

        if (null != mMeeleRank)
        {
            mMeeleRank.gameObject.SetActive(false);
            if (meeleRank > 0)
            {
                mMeeleRank.spriteName = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(meeleRank).mSegmentIcon;
                // Same placement with a 6-unit gap instead of +1, giving 0 - 60 - 6 = -66 for the
                // same sizes.
                mMeeleRank.transform.localPosition = new Vector3(mName.transform.localPosition.x -
                    (mName.localSize.x + mMeeleRank.localSize.x) / 2 - 6, mMeeleRank.transform.localPosition.y, 0);
            }

        }

		switch (mapType)
		{
			// Misc and one-vs-one show only the melee segment icon together with the tank image.
			case RoomGameRule.enRoomGameRule_Misc:
				if (null != mRank)
				{
					mRank.gameObject.SetActive(false);
				}   
				
				if (null != mMeeleRank)
                {
                    mMeeleRank.gameObject.SetActive(true);
                }  
				
				setTank(tankId, iSkinID);
				if (null != mChamState)
				{
					mChamState.gameObject.SetActive(false);
				}
				break;
			case RoomGameRule.enRoomGameRule_OnePKOne:
				if (null != mRank)
				{
					mRank.gameObject.SetActive(false);
				}
				
				if (null != mMeeleRank)
                {
                    mMeeleRank.gameObject.SetActive(true);
                } 

				setTank(tankId, iSkinID);
				if (null != mChamState)
				{
					mChamState.gameObject.SetActive(false);
				}
				break;
			// Team shows only the team segment icon.
			case RoomGameRule.enRoomGameRule_Team:
				if (null != mRank)
				{
					mRank.gameObject.SetActive(true);
				}
				
				if (null != mMeeleRank)
                {
                    mMeeleRank.gameObject.SetActive(false);
                }

				setTank(tankId, iSkinID);
				if (null != mChamState)
				{
					mChamState.gameObject.SetActive(false);
				}
				break;
			case RoomGameRule.enRoomGameRule_Championship:
				if (null != mRank)
				{
					mRank.gameObject.SetActive(true);
				}
				
				if (null != mMeeleRank)
                {
                    mMeeleRank.gameObject.SetActive(false);
                }
				
				if (null != mChamState)
				{
					// In game, online and offline, a coloured label replaces the tank image; in
					// room, the tank image is shown instead.
					switch ((ActorState)mFightActor.iState)
					{
					    case ActorState.enActorState_INGAME:
							mChamState.gameObject.SetActive(true);
				   			// Colour components are byte values divided by 255 to fit Unity's 0 to
				   			// 1 range.
				   			mChamState.color = new Color(255.0f / 255.0f, 165.0f / 255.0f, 165.0f / 255.0f);
					        mChamState.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMONBATTLE_INGAME);
						    mTank.gameObject.SetActive(false);
						    break;
					    case ActorState.enActorState_INROOM:
							mChamState.gameObject.SetActive(false);
					        mTank.gameObject.SetActive(true);
					        setTank(tankId, iSkinID);
						    break;
					    case ActorState.enActorState_ONLINE:
							mChamState.gameObject.SetActive(true);
							mChamState.color = new Color(159.0f / 255.0f, 250.0f / 255.0f, 109.0f / 255.0f);
					        mChamState.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMONBATTLE_ONLINE);
						    mTank.gameObject.SetActive(false);
						    break;
					    case ActorState.enActorState_OUTLINE:
							mChamState.gameObject.SetActive(true);
							mChamState.color = new Color(180.0f / 255.0f, 180.0f / 255.0f, 180.0f / 255.0f);
					        mChamState.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMONBATTLE_OFFLINE);
						    mTank.gameObject.SetActive(false);
						    break;
					    default:
							mChamState.gameObject.SetActive(false);
							Debug.LogError("未知类型");
						    break;
					}
				}
				break;
			// Any other rule hides both icons and the tank and logs an error.
			default:
				if (null != mRank)
				{
					mRank.gameObject.SetActive(false);
				}
				
				if (null != mMeeleRank)
                {
                    mMeeleRank.gameObject.SetActive(false);
                }
				
				mTank.gameObject.SetActive(false);
				Debug.LogError("未知类型");
				break;
		}
		
		
		// The leader and kick markers are applied after the switch, whatever the rule.
		if (null != mLeader)
		{
			mLeader.gameObject.SetActive(isLeader);
		}
		
		if (null != mKick)
		{
			mKick.gameObject.SetActive(isCanKick);
		}
		
	}

	public void OnKick()
	{
		// Opens a yes/no box with the member's name formatted into the prompt; the click result
		// goes to OnKickEvent.
		LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
		{
			mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_ISKICKONE), mMember.strName),
			mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
			mMessageBoxType = enMessageBoxType.enType_YES_NO,
			mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_LEAVE),
			mShowClose = false,
			mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE)
		}, OnKickEvent, enMessageGetMoreType.enType_Diamond);
	}

	private void OnKickEvent(enClickType type)
	{
		// The box is closed before acting, whichever button was clicked.
		UIMessageBoxSgl.PopHidden();
		
		if (type == enClickType.enType_YES)
		{
			// Sends the kick request for the member stored by the RoomMember overload.
			LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<TankSystem>().
				SenKickRoomMemberRequest(mMember.iMemberID);
		}
	}

	private void setTank(int tankId, int tankSkinID)
	{
		if (null != mTank)
		{
			// A non-positive tank ID means an empty slot, so the no-one text is shown instead of a
			// tank.
			if (tankId <= 0)
			{
				mTank.gameObject.SetActive(false);
				mNoOneDes.gameObject.SetActive(true);
			}
			else
			{
				mTank.gameObject.SetActive(true);
				mNoOneDes.gameObject.SetActive(false);
				// If there is no local actor or tank system, the method returns early, leaving the
				// tank visible with its previous image.
				Actor localActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
				if (null == localActor)
				{
					return;
				}
				TankSystem tankSystem = localActor.GetSubSystem<TankSystem>();
				if (null == tankSystem)
				{
					return;
				}

                // The image comes from the skin ID, not tankId; an unknown skin leaves the
                // previous image in place.
                FenbeNex.TankSkinItem tsk = LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(tankSkinID);
                if ( tsk != null){
					mTank.SetDisplay(tsk.mUIArtName);
				}
			}
		}
	}
}
