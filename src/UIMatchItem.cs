/*
 * Shows one watchable player row and starts watching that player on request. SetDisplay copies the
 * name, gender icon, head portrait, spectator count and a fight-mode label from the server record,
 * and keeps the UUID that OnBeginLookAtEvent later sends in the watch request.
 */
using UnityEngine;

public class UIMatchItem : MonoBehaviour
{
	public UITextureInfo mUserHead;
	
	public UISprite mGender;
	
	public UILabel mName;
	
	public UILabel mFightMode;

	public UILabel mLookAt;

	/// <summary>
	/// Set only by SetDisplay, and read when the watch request is sent.
	/// </summary>
	private string mUUID;
	
	void OnDestroy()
	{
		mUserHead = null;
		mGender = null;
		mName = null;
		mFightMode = null;
		mLookAt = null;
	}

	public void SetDisplay(GSProto.WatchSuggestPlayer watchSuggestPlayer)
	{
		if (watchSuggestPlayer != null)
		{
			int iSex = watchSuggestPlayer.iSex;
			int iHeadIcon = watchSuggestPlayer.iHeadICon;
			int iSpectatorCount = watchSuggestPlayer.iSpectatorCount;

			mUUID = watchSuggestPlayer.strUUID;
			int iGameRule = watchSuggestPlayer.iGameRule;

			mName.text = watchSuggestPlayer.strNickName;
			// Values 1 and 0 pick different gender sprites; any other value leaves the previous
			// sprite.
			if (iSex == 1)
			{
				mGender.spriteName = "ico_nv";
			}
			else if (iSex == 0)
			{
				mGender.spriteName = "ico_nan";
			}

			string strHeadPortraitIcon = LMMonoSignleton<PlayerFactory>.GetInstance().
				GetHeadPortraitIcon(iHeadIcon);
			mUserHead.SetDisplay(strHeadPortraitIcon);

			string strText = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_NUMBER);
			// The spectator count is formatted into the localized template.
			mLookAt.text = string.Format(strText, iSpectatorCount);

			// Rules 0, 4 and 6 show the melee label, 2 shows one-vs-one, and 1, 3, 5 and 7 to 10
			// show team-vs-team; any other rule keeps the previous text.
			if (iGameRule == 0)
			{
				mFightMode.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_TYPENAME_MEELE);
			}
			else if (iGameRule == 4 || iGameRule == 6)
			{
				mFightMode.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_TYPENAME_MEELE);
			}
			else if (iGameRule == 2)
			{
				mFightMode.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_TYPENAME_ONEVSONE);
			}
			else if (iGameRule == 1 || iGameRule == 3 || iGameRule == 5 || 
				iGameRule == 9 || iGameRule == 10 || iGameRule == 8 || iGameRule == 7)
			{
				mFightMode.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LOOKAT_TYPENAME_TEAMVSTEAM);
			}
		}
	}

	public void OnBeginLookAtEvent()
	{
		Actor localActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
		if (null == localActor)
		{
			return;
		}
		MatchesSystem matchesSystem = localActor.GetSubSystem<MatchesSystem>();
		if (null == matchesSystem)
		{
			return;
		}

		// Sends the UUID stored by the last SetDisplay that received a record.
		matchesSystem.SendWatchPlayerReq(mUUID);
	}

	public void OnHeadEvent()
	{

	}
}
