/*
 * Shows one selectable mode entry. SetDisplay takes a WildModelInfo and looks up the entry's table
 * row by column ID to get the background sprite and localized title. It then shows either an open
 * state, with a per-second countdown and the player's season level and cup count, or a greyed
 * locked state with a reason text. DscTime runs through InvokeRepeating; once the countdown drops
 * below zero, it requests fresh column data and stops. ShowArrow and setAnimation share mSelecte,
 * so the tween's finish callback shows the arrow only if the entry is still selected then.
 * OnLevelClick reports the column and mode IDs through selectMode.
 */
using UnityEngine;
using GSProto;

public class WildModelItemScript : MonoBehaviour 
{
    #region 变量

    public UISprite mTitleBg;
    public UILabel mLabelTitle;
    public UILabel mLabelTimeDsc;
    public UIProgressBar mGoldProgressBar;
    public UILabel mLabelGoldDes;
    public GameObject mArrow;
    /// <summary>
    /// Signature of the click callback; receives the column ID first and the mode ID second, in the
    /// order OnLevelClick passes them.
    /// </summary>
    public delegate void LoadModeOnClick(int mWildColumnIndex,int ModeId);
    public LoadModeOnClick selectMode;	// the button.onclick event
    public UILabel mLabelSuo;
    public UISprite mSpriteBg;
    public GameObject mCoinObj;
    public GameObject mSuoObj;
    public GameObject mSuoTitle;
    public GameObject mReWardObj;
    public GameObject mCubNumUILabelObj;		//奖杯数
    public GameObject mSeasonLevelObj;			//勇者等级

    public int mWildColumnID;
    public int mShipOrder;
    public int mModeID;
    public TweenScale mTweenScaleCurGoldLabel;	//奖杯数标签
    /// <summary>
    /// Seconds left on the countdown; DscTime shows this value and then decrements it once per
    /// tick.
    /// </summary>
    private int mDscTime;
    private WildModelInfo mInfo;
    private int mAnimationCurGold;
    private int mGoldLimit;
    /// <summary>
    /// Read by showArrow when the scale tween ends, so the arrow follows the latest ShowArrow call
    /// rather than the one that started the tween.
    /// </summary>
    private bool mSelecte;	//该关卡选中状态

    #endregion
    
    void Start() 
	{
	}

	void Update () 
	{
      
    }
      
    public WildModelInfo GetWildModelInfo()
    {
        return mInfo;
    }

    /// <summary>
    /// 设置当前模式的总显示
    /// </summary>
    public void SetDisplay(WildModelInfo info) 
	{
        if (info != null) 
		{
            mInfo = info;

            mWildColumnID = mInfo.iCurColumnID;

            // boxinfo is used right away for the sprite and title, so the column ID must exist in
            // the entry table.
            FenbeNex.GameEntryItem boxinfo = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryByID(mWildColumnID);
            mSpriteBg.spriteName = boxinfo.mModeImage;
            mLabelTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(boxinfo.mModeNameID);
         
            mModeID = (int)mInfo.iCurModID;
            // The coin group shows only for TypeModeState_Normal; every other state shows the lock
            // group instead.
            mCoinObj.SetActive(mInfo.bIsOpen == TypeModeState.TypeModeState_Normal);
            mSuoObj.SetActive(mInfo.bIsOpen != TypeModeState.TypeModeState_Normal);


            mLabelTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(boxinfo.mModeNameID);
            //设置已开启模式
            if (mInfo.bIsOpen == TypeModeState.TypeModeState_Normal) 
			{
                if (boxinfo != null) 
				{
                }

                mGoldProgressBar.gameObject.SetActive(false);

                mSpriteBg.color = new Color(1.0f, 1.0f, 1.0f);

                mLabelSuo.gameObject.SetActive(false);
                if (mInfo.iCurDscTime == 0)
                {
                }
                else
                {
                    mGoldProgressBar.gameObject.SetActive(false);
                    mLabelTimeDsc.gameObject.SetActive(true);
                    // Cancels any invoke running on this item, so a repeated SetDisplay does not
                    // stack a second per-second countdown.
                    CancelInvoke();
                    mDscTime                            = (int)mInfo.iCurDscTime;
                    // First tick at once, then one per second. With iCurDscTime 3, the label shows
                    // 3, 2, 1, 0; on the fifth tick the value is -1 and the refresh request goes
                    // out.
                    InvokeRepeating("DscTime", 0.0f, 1.0f);
                }

                PlayInfoData playerInfo = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetPlayInfoData();
                if (mSeasonLevelObj != null)
                {
                    mSeasonLevelObj.gameObject.SetActive(true);
                    mSeasonLevelObj.GetComponentInChildren<WildSeasonLevelScript>().SetDisplay(playerInfo.mSeasonPoints,false,true);
                }
                if (mCubNumUILabelObj != null)
                {
                    mCubNumUILabelObj.gameObject.SetActive(true);
                    mCubNumUILabelObj.GetComponentInChildren<UILabel>().text = playerInfo.mCapNum.ToString();
                }
            } 
			else 
			{
				// Locked entries are dimmed to 55% grey; the open branch sets the colour back to
				// white, so a reused item recovers.
				mSpriteBg.color = new Color(0.55f, 0.55f, 0.55f);

				mLabelSuo.gameObject.SetActive (true);
				// Only LevelLimit and TankLimit write a reason; any other non-normal state leaves
				// whatever text the label already held.
				if (mInfo.bIsOpen == TypeModeState.TypeModeState_LevelLimit)
				{
					mLabelSuo.text = string.Format (LMMonoSignleton<LocManager>.GetInstance ().GetText (enLanguage.KEY_MODE_UNLOCK_DESC),boxinfo.mOpenLevel);
				}
				if (mInfo.bIsOpen == TypeModeState.TypeModeState_TankLimit)
				{
					mLabelSuo.text = string.Format (LMMonoSignleton<LocManager>.GetInstance ().GetText (enLanguage.KEY_LEVELUP_WORD21),mInfo.iTankCount);
				}
				mGoldProgressBar.gameObject.SetActive(false);
				mLabelTimeDsc.gameObject.SetActive(false);
        	}
      	}
    }

    /// <summary>
    /// 计算时间
    /// </summary>
    void DscTime()
    {
        if (mDscTime >= 0)
        {
            mLabelTimeDsc.text = LMMonoSignleton<GameTool>.GetInstance().GetDscTimeBySecond(mDscTime);
            mDscTime--;
        }
        else
        {
            // Once the countdown has run out, asks for new column data instead of showing a
            // negative time, then stops the repeat so the request is sent once.
            Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (player != null)
            {
                PlayerSystem playerSystem = player.GetSubSystem<PlayerSystem>();
                playerSystem.SendBattleColumnRequest();
            }
            CancelInvoke();
        }
    }

    // 奖杯柱状条点击事件
    public void OnTimeClick()
    {
        Actor player = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (player != null)
        {
            PlayerSystem playerSystem = player.GetSubSystem<PlayerSystem>();
            playerSystem.SendBattleColumnRequest();
        }
    }

    /// <summary>
    /// 点击关卡入口
    /// </summary>
    public void OnLevelClick() 
	{
		if (selectMode!= null)
		{
			selectMode (mWildColumnID, mModeID);
		}


    }

    /// <summary>
    /// 判断箭头展示
    /// </summary>
    public void ShowArrow (bool bSelected) 
	{
        // Stored before the tween starts because showArrow reads it in the finish callback.
        mSelecte = bSelected;
        // The arrow stays hidden while the scale tween plays and is shown again, if still
        // selected, when the tween ends.
        mArrow.SetActive(false);
		if (bSelected) 
		{
            // A selected entry grows to 1.1 by 1.085 over 0.2 seconds and hides its title;
            // deselecting returns it to 1 and shows the title.
            setAnimation(gameObject.transform.localScale, new Vector2(1.1f, 1.085f),0.2f);
            mLabelTitle.gameObject.SetActive (false);
		}
		else 
		{
            setAnimation(gameObject.transform.localScale, new Vector2(1.0f, 1.0f), 0.2f);
            mLabelTitle.gameObject.SetActive(true);
		}
	}

    /// <summary>
    /// 设置箭头动画
    /// </summary>
    public void setAnimation(Vector3 Obj, Vector3 Point, float time = 0) {
        // Needs a TweenScale already on this same object; none is added here.
        TweenScale tween = gameObject.GetComponent<TweenScale>();
        tween.from = Obj;
        tween.to = Point;
        tween.duration = time;
        tween.enabled = true;
        // showArrow runs when the tween finishes, which is what shows the arrow after a selection.
        tween.SetOnFinished(new EventDelegate.Callback(showArrow));
        // Restarts from the given start scale, so an interrupted tween begins again from the scale
        // passed in.
        tween.ResetToBeginning();
    }

    public void showArrow()
    {
        mArrow.SetActive(mSelecte);
    }

    void OnDestroy() 
	{
        // Stops the countdown so DscTime does not keep firing after the references below are
        // cleared.
        CancelInvoke();
        mInfo = null;
        mTitleBg = null;
        mLabelTitle = null;
        mLabelTimeDsc = null;
        mGoldProgressBar = null;

        mLabelGoldDes = null;
        mCoinObj = null;
        mSuoObj = null;
        mSpriteBg = null;
        mSuoTitle = null;
        mReWardObj = null;
        mTweenScaleCurGoldLabel = null;
        mArrow = null;
		selectMode = null;
        mCubNumUILabelObj = null;
        mSeasonLevelObj = null;
    }
}
