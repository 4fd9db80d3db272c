/*
 * Fills one reusable list cell describing a team member who can be invited to a group, and sends
 * that member an invitation when the cell's button is clicked. SetDisPlay stores the member and
 * the group UUID and draws the head portrait, sex icon, name, personal and team segment, online
 * state and button text. OnSendInvitationClick reads both stored values, so SetDisPlay must have
 * run with non-null data first. The click also darkens the button and saves its earlier colour in
 * mBtnColor, and the next SetDisPlay call puts that colour back.
 */
using GSProto;
using FenbeNex;
using UnityEngine;

public class UIFightGroupInvitationItem : LMBaseCellScript
{
	public UIHeadPortrait mHeadPortrait;

	public UISprite mSpriteSex;

	public UILabel mLabelName;

	public UISprite mSpriteTeamSegmentIcon;

	public UISprite mSpriteSegmentIcon;

	public UILabel mLabelTeamSegment;

	public UILabel mLabelSegment;

	public UILabel mLabelState;

	public UISprite mSpriteInvitationBtn;

	public UILabel mLabelInvitationBtn;

	public BoxCollider mBoxCollider;

	private TeamMember mData;

	private string mStrGroupUUID = string.Empty;

	private Color mBtnColor;

	public void SetDisPlay(TeamMember data, string strGroupUUID)
	{
		if (data == null)
		{
			return;
		}
		mData = data;
		mStrGroupUUID = strGroupUUID;
		// When the collider is still enabled, the current button colour is kept as it is and
		// mBtnColor is not read.
		if (!mBoxCollider.enabled)
		{
			mBoxCollider.enabled = true;
			mSpriteInvitationBtn.color = mBtnColor;
		}
		string headPortraitIcon = LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(data.iHeadID);
		mHeadPortrait.SetDisplay(headPortraitIcon);
		// An iSex of 0 picks "ico_nan"; any other value picks "ico_nv".
		if (data.iSex == 0)
		{
			mSpriteSex.spriteName = "ico_nan";
		}
		else
		{
			mSpriteSex.spriteName = "ico_nv";
		}
		mLabelName.text = data.strName;
		// When no segment item matches, the label and icon keep whatever a previous member left in
		// this reused cell.
		SegmentItem segmentItem = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(data.iSegment);
		if (segmentItem != null)
		{
			mLabelSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem.mName);
			string mSegmentIcon = segmentItem.mSegmentIcon;
			mSpriteSegmentIcon.spriteName = mSegmentIcon;
		}
		TeamSegmentItem segmentItem2 = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(data.iTeamSegment);
		if (segmentItem2 != null)
		{
			// The team segment label is the localized name and the localized description joined by
			// one space.
			mLabelTeamSegment.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem2.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem2.mNameDes);
			string mSegmentIcon2 = segmentItem2.mSegmentIcon;
			mSpriteTeamSegmentIcon.spriteName = mSegmentIcon2;
		}
		// Offline is the default, so only bOnline 1 (online) and 2 (in fight) change the text, and
		// 3 or any other value shows offline.
		string text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_OFFLINE);
		if (data.bOnline == 1)
		{
			text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_ONLINE);
		}
		else if (data.bOnline == 3)
		{
			text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_OFFLINE);
		}
		else if (data.bOnline == 2)
		{
			text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FANSSTATE_INFIGHT);
		}
		mLabelState.text = text;
		// Resetting the button text here undoes the "sent" text that the click handler writes.
		mLabelInvitationBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_SENDIVITATIONDES);
	}

	public void OnSendInvitationClick()
	{
		Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (actor == null)
		{
			Debug.Log("actor is null");
			return;
		}
		FightTeamSystem subSystem = actor.GetSubSystem<FightTeamSystem>();
		subSystem.SendInvitationRequest(mData.strUUID, subSystem.mPlayerTeamInfo.strTeamUUID, mStrGroupUUID);
		// Disabling the collider blocks repeat sends from this cell. SetDisPlay re-enables
		// it and restores the colour when the cell shows a member again.
		mBoxCollider.enabled = false;
		// The colour is saved before it is darkened so that SetDisPlay can restore it.
		mBtnColor = mSpriteInvitationBtn.color;
		mSpriteInvitationBtn.color = new Color(0f, 0f, 0f);
		mLabelInvitationBtn.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FIGHTTEAM_HASSENDIVITATIONDES);
	}

	private void OnDestroy()
	{
		mHeadPortrait = null;
		mSpriteSex = null;
		mLabelName = null;
		mSpriteTeamSegmentIcon = null;
		mSpriteSegmentIcon = null;
		mLabelTeamSegment = null;
		mLabelSegment = null;
		mSpriteInvitationBtn = null;
		mLabelInvitationBtn = null;
		mData = null;
		mBoxCollider = null;
		base.OnDestroy();
	}
}
