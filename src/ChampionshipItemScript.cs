/*
 * Renders one championship list entry by combining the server's ChampionshipUnit with the static
 * ChampionshipItem config found by its id, and turns clicks into network requests. SetDisplay must
 * run before either click handler, since both read the stored unit. The layout branches on iState:
 * before sign-up it shows the opening time with a disabled button; during sign-up, a
 * remaining-time slider and a join button; during the fight, the slider plus either a join button
 * or an already-started label. For keyed matches, the creator (matched against the stored
 * "UserUUID") sees the key, while others see a lock and must type the key before joining.
 */
using FenbeNex;
using UnityEngine;

public class ChampionshipItemScript : MonoBehaviour
{
	// 公共控件
	public UITextureInfo mTexture;
	public UILabel mName;
	public UILabel mPeople;

	// 活动即将开始或是正在报名和活动开始后通用的字段
	public GameObject mHasSlider;
	public UILabel mBigDes;
	public UISlider mTimeSlider;
	public UISprite mTimeSliderThumb;
	public UILabel mTimeSliderDes;

	// 活动即将开始时或正在报名时或开始需要报名时比赛扣除红钻通用的字段
	public UILabel mDeadline;
	public UITextureInfo mTextureAward;
	public UILabel mAwardVal;
	public UIButton mBtn;
	public UILabel mBtnDes;

	// 活动开始后不需要报名的商品的状态信息
	public UILabel mState;

	// 比赛上锁
	public UISprite mLock;
	public UISprite mPasswd;
	public UILabel mPasswdValue;

	/// <summary>
	/// Last unit passed to SetDisplay. OnItemClick, OnBtnClick and PasswordCallback send its match
	/// id, so it must be set first.
	/// </summary>
	GSProto.ChampionshipUnit mData;

	void OnDestroy()
	{
		mTexture = null;
		mName = null;
		mPeople = null;

		mHasSlider = null;
		mBigDes = null;
		mTimeSlider = null;
		mTimeSliderDes = null;

		mDeadline = null;
		mTextureAward = null;
		mAwardVal = null;
		mBtn = null;
		mBtnDes = null;

		mState = null;

		mLock = null;
		mPasswd = null;
		mPasswdValue = null;
	}
		
	public void SetDisplay(GSProto.ChampionshipUnit data)
	{
		mData = data;

		FenbeNex.ChampionshipItem scItem = LMMonoSignleton<ChampionshipFactory>.GetInstance().GetChampionshipItem(data.iId);

		// 公共控件
		mTexture.SetDisplay(LMMonoSignleton<ChampionshipFactory>.GetInstance().GetChampionshipItem(data.iId).mArtID, true);

		// Player-created matches show the name sent by the server, while official ones show the
		// localized config name.
		switch ((GSProto.enChampionshipType)scItem.mCreateType)
		{
			case GSProto.enChampionshipType.enChampionshipType_Customer:
				mName.text = mData.strName;
				break;
			case GSProto.enChampionshipType.enChampionshipType_Official:
				mName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(scItem.mName);
				break;
			default:
				Debug.LogError("未知类型");
				break;
		}

		// Shows current groups over the config limit, e.g. 3 and 8 give "3/8".
		mPeople.text = mData.iCurGroupCount + "/" + scItem.mLimit;

		// Both key widgets are hidden first so a reused row never keeps the previous match's lock
		// or key.
		mLock.gameObject.SetActive(false);
		mPasswd.gameObject.SetActive(false);
		if (data.bHaveKey)
		{
			// An empty default is used when no UserUUID is saved.
			if (data.strCreater.Equals(PlayerPrefs.GetString("UserUUID", string.Empty)))
			{
				mPasswd.gameObject.SetActive(true);
				mPasswdValue.text = data.strKey;
			}
			else
			{
				mLock.gameObject.SetActive(true);
			}
		}

		switch ((GSProto.enChampionshipState)data.iState)
		{
		case GSProto.enChampionshipState.enState_BeforReport:
			mHasSlider.gameObject.SetActive(false);

			mDeadline.gameObject.SetActive(true);
			// iBeginReportSec counts seconds since the Unix epoch in UTC and is shown as local
			// "HH:mm". For example, 3600 is 01:00 UTC, shifted to the device's zone.
			mDeadline.text = string.Format( LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHAMPIONSHIP_SIGNUPTIME), new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(data.iBeginReportSec).ToLocalTime().ToString("HH:mm"));

			mState.gameObject.SetActive(false);

			mBtn.gameObject.SetActive(true);
			// Turning off the collider and forcing the Disabled state stops clicks before sign-up
			// opens, so OnBtnClick never sees this state from the button.
			mBtn.GetComponent<BoxCollider>().enabled = false;
			mBtn.SetState(UIButtonColor.State.Disabled, true);
			mBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_SIGNUP);
			break;
		case GSProto.enChampionshipState.enState_InReport:
			mDeadline.gameObject.SetActive(false);

			mHasSlider.gameObject.SetActive(true);
			mBigDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_SIGNUPOVERREMAINTIME);
			mTimeSliderThumb.spriteName = "jbs_jd2";
			// The slider shows the remaining fraction, e.g. 900 of 3600 seconds gives 0.25.
			mTimeSlider.value = (float)mData.iRemaindSec / (float)data.iTotalSec;
			System.TimeSpan end1 = new System.TimeSpan(0, 0, mData.iRemaindSec);
			// Hours come from truncated TotalHours, so spans over a day keep counting. For
			// example, 5430 seconds is 1 h 30 m 30 s and formats with (1, 30).
			mTimeSliderDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_COMP_REMAINTIME), (int)end1.TotalHours, end1.Minutes);

			mState.gameObject.SetActive(false);

			mBtn.gameObject.SetActive(true);
			// A player who has already registered gets a disabled button with the signed-up text.
			if (data.bHaveReport)
			{
				mBtn.GetComponent<BoxCollider>().enabled = false;
				mBtn.SetState(UIButtonColor.State.Disabled, true);
				mBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_HAVESIGNUP);
			}
			else
			{
				mBtn.GetComponent<BoxCollider>().enabled = true;
				mBtn.SetState(UIButtonColor.State.Normal, true);
				mBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_SIGNUP);
			}
			break;
		case GSProto.enChampionshipState.enState_InFight:
			mDeadline.gameObject.SetActive(false);

			mHasSlider.gameObject.SetActive(true);
			mBigDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_GAMEOVERREMAINTIME);
			mTimeSliderThumb.spriteName = "jbs_jd3";
			mTimeSlider.value = (float)mData.iRemaindSec / (float)data.iTotalSec;
			System.TimeSpan end2 = new System.TimeSpan(0, 0, mData.iRemaindSec);
			mTimeSliderDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_COMP_REMAINTIME), (int)end2.TotalHours, end2.Minutes);

			// Only the match this player registered for gets an enabled join button; any other
			// running match hides the button and shows the already-started label.
			if (mData.strMatchId.Equals(mData.strHaveReportMatchId))
			{
				mState.gameObject.SetActive(false);

				mBtn.gameObject.SetActive(true);
				mBtn.GetComponent<BoxCollider>().enabled = true;
				mBtn.SetState(UIButtonColor.State.Normal, true);
				mBtnDes.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_JION);
			}
			else
			{
				mBtn.gameObject.SetActive(false);

				mState.gameObject.SetActive(true);
				mState.text = LMMonoSignleton<LocManager>.GetInstance().GetText( enLanguage.KEY_CHAMPIONSHIP_ALREADYSTART);
			}
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}

		// 通用逻辑
		ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(
			int.Parse(scItem.mTopAward.Split('#')[1]), 
			(GSProto.enAwardType)int.Parse(scItem.mTopAward.Split('#')[0]),
			0
		);
		// mTopAward is split on '#': field 0 is the award type, field 1 the item id and field 2
		// the count. For example, "1#100#5" shows item 100's UI art and "x5".
		mTextureAward.SetDisplay(item.mUIArtID, true);
		mAwardVal.text = "x" + scItem.mTopAward.Split('#')[2];
	}

	public void OnItemClick()
	{
		// 查看比赛详情信息
		GSProto.CSMessage csMessage = new GSProto.CSMessage();
		// Asks for page 0 of this row's match details.
		csMessage.iCmd = (int)GSProto.GAMECMD.CMD_CHAMPIONSHIP_QUERY_DETAIL;
		csMessage.csChampionshipQueryDetail = new GSProto.CMD_CHAMPIONSHIP_QUERY_DETAIL_CS();
		csMessage.csChampionshipQueryDetail.iCurPage = 0;
		csMessage.csChampionshipQueryDetail.strMatchId = mData.strMatchId;

		PBNetworkWrapper.SendData(csMessage);
	}

	public void OnBtnClick()
	{
		GSProto.CSMessage csMessage = new GSProto.CSMessage();
		// States other than sign-up and fight log an error and send nothing.
		switch ((GSProto.enChampionshipState)mData.iState)
		{
		case GSProto.enChampionshipState.enState_InReport:
			// With no key, or when this player created the match, the join goes out directly. The
			// creator's key is the strKey that SetDisplay put into mPasswdValue.
			if (!mData.bHaveKey || (mData.bHaveKey && mData.strCreater.Equals(PlayerPrefs.GetString("UserUUID", string.Empty))))
			{
				// 没有密码 或 有密码 且创建者
				csMessage.iCmd = (int)GSProto.GAMECMD.CMD_TEAM_JOIN_MATCH;
				csMessage.csTeamJoinMatch = new GSProto.CMD_TEAM_JOIN_MATCH_CS();
				csMessage.csTeamJoinMatch.strMatchId = mData.strMatchId;
				csMessage.csTeamJoinMatch.strKey = mPasswdValue.text;
				PBNetworkWrapper.SendData(csMessage);
			}
			else
			{
				// 有密码 且 非创建者
				LMMonoSignleton<UIPassworldInputSgl>.GetInstance().Open(PasswordCallback);
			}
			break;
		case GSProto.enChampionshipState.enState_InFight:
			// The attend request carries no match id; only the command and an empty body are sent.
			csMessage.iCmd = (int)GSProto.GAMECMD.CMD_CHAMPIONSHIP_CLICK_ATTEND;
			csMessage.csChampionshipClickAttend = new GSProto.CMD_CHAMPIONSHIP_CLICK_ATTEND_CS();

			PBNetworkWrapper.SendData(csMessage);
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}
	}

	/// <summary>
	/// Receives the typed key from the password input and sends the same join request as the direct
	/// path. It reads mData when the input finishes, so if the row is rebound in the meantime, the
	/// request targets the new match.
	/// </summary>
	void PasswordCallback(string p)
	{
		GSProto.CSMessage csMessage = new GSProto.CSMessage();
		csMessage.iCmd = (int)GSProto.GAMECMD.CMD_TEAM_JOIN_MATCH;
		csMessage.csTeamJoinMatch = new GSProto.CMD_TEAM_JOIN_MATCH_CS();
		csMessage.csTeamJoinMatch.strMatchId = mData.strMatchId;
		csMessage.csTeamJoinMatch.strKey = p;
		PBNetworkWrapper.SendData(csMessage);
	}
}
