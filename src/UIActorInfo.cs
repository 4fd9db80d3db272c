/// <summary>
/// Shows the player's home profile: name, head portrait, two segment badges and level.
/// HomeActorInfo carries those values, and UIActorInfo renders one through SetDisplay, or renders
/// only name and portrait from saved preferences through SetDisplayNickName. Start subscribes to
/// language and level change events and sends the red-notice request now and every 10 seconds. A
/// language change redraws everything from the actor's home info, while a level change updates only
/// the level label. OnDestroy unsubscribes from both events if the event manager still exists.
/// </summary>
public class HomeActorInfo
{
    /// <summary>
    /// Head portrait ID; 0 falls back to portrait 1.
    /// </summary>
    public int iHeadID;

    public string strActorName;

    /// <summary>
    /// Looked up in TeamSegmentManager for the team segment badge.
    /// </summary>
    public int iDuanweiID;

    /// <summary>
    /// Looked up in SegmentManager for the segment badge.
    /// </summary>
    public int iJobID;

    public int iLevel;

    public HomeActorInfo()
    {
    }
}

public class UIActorInfo : UnityEngine.MonoBehaviour
{
    public UITextureInfo mTextureInfo;

    public UILabel mActorName;

    public UISprite mSegment;

    public UILabel mSegmentName;

    public UISprite mTeamSegment;

    public UILabel mTeamSegmentName;

    public UILabel mLabelLevel;

    public UIActorInfo()
    {
    }

    private void Start()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(this.OnLanguageConfigChange));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_PLAYERLEVEL_CHANGE, new EventNotify(this.OnPlayerLevelChange));
        // The first check runs immediately, then every 10 seconds.
        base.InvokeRepeating("CheckNoticeRed", 0f, 10f);
    }

    private void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, new EventNotify(this.OnLanguageConfigChange));
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_PLAYERLEVEL_CHANGE, new EventNotify(this.OnPlayerLevelChange));
        }
        this.mTextureInfo = null;
        this.mActorName = null;
        this.mSegment = null;
        this.mSegmentName = null;
        this.mTeamSegment = null;
        this.mTeamSegmentName = null;
        this.mLabelLevel = null;
    }

    public void SetDisplayNickName()
    {
        // Reads saved preferences rather than actor data: NickName defaults to empty and HeadID to
        // 1, and 0 is mapped to portrait 1.
        this.mActorName.text = UnityEngine.PlayerPrefs.GetString("NickName", string.Empty);
        int @int = UnityEngine.PlayerPrefs.GetInt("HeadID", 1);
        if (@int == 0)
        {
            this.mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1), true, null);
        }
        else
        {
            this.mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(@int), true, null);
        }
    }

    public void SetDisplay(HomeActorInfo info)
    {
        // A null info leaves every field as it was.
        if (info != null)
        {
            this.mActorName.text = info.strActorName;
            if (info.iHeadID == 0)
            {
                this.mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(1), true, null);
            }
            else
            {
                this.mTextureInfo.SetDisplay(LMMonoSignleton<PlayerFactory>.GetInstance().GetHeadPortraitIcon(info.iHeadID), true, null);
            }
            FenbeNex.SegmentItem segmentItem = LMMonoSignleton<SegmentManager>.GetInstance().GetSegmentItem(info.iJobID);
            // An unknown segment ID leaves that badge and its label unchanged.
            if (segmentItem != null)
            {
                this.mSegmentName.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem.mName);
                string spriteName = segmentItem.mSegmentIcon;
                this.mSegment.spriteName = spriteName;
            }
            FenbeNex.TeamSegmentItem segmentItem2 = LMMonoSignleton<TeamSegmentManager>.GetInstance().GetSegmentItem(info.iDuanweiID);
            if (segmentItem2 != null)
            {
                // The team label joins the localized name and its description with a single space.
                this.mTeamSegmentName.text = LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem2.mName) + " " + LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)segmentItem2.mNameDes);
                string spriteName2 = segmentItem2.mSegmentIcon;
                this.mTeamSegment.spriteName = spriteName2;
            }
            // The level label is optional. It is the localized prefix followed directly by the
            // number, so prefix P and level 7 give "P7".
            if (this.mLabelLevel != null)
            {
                string text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ACTOR_LEVELDES);
                this.mLabelLevel.text = text + info.iLevel;
            }
        }
    }

    public void CheckNoticeRed()
    {
        // Does nothing until both an actor and its PlayerSystem exist.
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor == null)
        {
            return;
        }
        PlayerSystem subSystem = actor.GetSubSystem<PlayerSystem>();
        if (subSystem == null)
        {
            return;
        }
        subSystem.SendRedNoticeRequest();
    }

    protected void OnLanguageConfigChange(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            // Redraws from the actor's stored home info so the localized segment names follow the
            // new language.
            HomeActorInfo homeActorInfo = actor.GetHomeActorInfo();
            if (homeActorInfo != null)
            {
                this.SetDisplay(homeActorInfo);
            }
        }
    }

    protected void OnPlayerLevelChange(int iEventID, object args)
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            PlayInfoData playInfoData = actor.GetPlayInfoData();
            // Only the level label changes, and it uses the PlayInfoData level rather than
            // HomeActorInfo.iLevel.
            if (playInfoData != null && this.mLabelLevel != null)
            {
                string text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_ACTOR_LEVELDES);
                this.mLabelLevel.text = text + playInfoData.mPlayerLevel;
            }
        }
    }
}
