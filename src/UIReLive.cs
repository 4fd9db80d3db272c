/*
 * Respawn countdown panel for a battle. OpenRePlay hides the movement joystick, shows the panel
 * with the local player's tank art, and starts UpdateTime once per second; UpdateTime counts
 * mFixTime down and closes the panel at zero. Closing brings the joystick back unless UIBattle
 * reports the battle finished. While the panel is open, the player can open the tank-change panel,
 * and the tank-change event updates the tank art and hides that panel again.
 */
using UnityEngine;
using GSProto;


public class UIReLive : MonoBehaviour
{
    public UILabel mReLiveLabel;
    public UILabel mTitleLabel;
    public GameObject mBtnObj;
    public UILabel mVSLabel;
    public UITextureInfo mTextureInfoTank;
    public BattleChangeTankScript mBattleChangeTank;
    /// <summary>
    /// Seconds left until respawn; OpenRePlay sets it and each UpdateTime tick lowers it by one.
    /// </summary>
    private int mFixTime;
    void Awake()
    {
        // Subscribed in Awake and removed in OnDestroy, so the tank art follows in-battle tank
        // changes while the panel exists, even when it is hidden.
        LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().SubscribeEvent((int)GlobalEventDef.EVENT_CHANGE_TANK_IN_BATTLE, HandleBattleChangeTankEvent);
    }
    void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_CHANGE_TANK_IN_BATTLE, HandleBattleChangeTankEvent);
        }
        base.CancelInvoke();
        mReLiveLabel = null;
        mTitleLabel = null;
        mBtnObj = null;
        mVSLabel = null;
        mBattleChangeTank = null;
        mTextureInfoTank = null;
    }
    public void OpenRePlay(int iReLiveTime)
    {
        LMMonoSignleton<UIBattle>.GetInstance().mEasyJoystickMove.gameObject.SetActive(false);
        mFixTime = iReLiveTime;
        this.gameObject.SetActive(true);
        mTitleLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RELIVE_TIPS);
        // Only under these rules, or while watching, are the button shown, the VS label hidden and
        // the countdown label written in white; otherwise those widgets keep their previous state.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_RoadMap ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_OnePKOne ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Team ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Defense ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_DIYChampionship ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Commander ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Championship ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Survive ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_StarFight ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_BossFight ||
            LMMonoSignleton<LoginManager>.GetInstance().mFightRule == RoomGameRule.enRoomGameRule_Soccer ||
            LMMonoSignleton<LoginManager>.GetInstance().mWatch)
        {
            mBtnObj.SetActive(true);
            mVSLabel.gameObject.SetActive(false);
            mReLiveLabel.text = mFixTime.ToString();
            mReLiveLabel.color = new Color(1f, 1f, 1f, 1f);
        }
        TankActor mActor = TankActorManager.GetLocalPlayer();
        if (mActor != null)
        {
            FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mActor.GetTankID());
            if (mTankItem != null)
            {
                mTextureInfoTank.SetDisplay(mTankItem.mUIArtName);
            }
        }
        // Any running countdown is cancelled before a new one starts. With a delay of 0 the first
        // tick runs at once, so a time of 3 shows 2, 1 and 0 over about two seconds and then
        // closes.
        base.CancelInvoke();
        base.InvokeRepeating("UpdateTime", 0, 1);
    }

    private void HandleBattleChangeTankEvent(int iEventID, object args)
    {
        // The event payload is cast to the in-battle tank-change arguments to read the new tank
        // id.
        EventArgs_ChangeTankInBattleEvent mEvent = (EventArgs_ChangeTankInBattleEvent)args;
        FenbeNex.TankItem mTankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(mEvent.mTankID);
        if (mTankItem != null)
        {
            mTextureInfoTank.SetDisplay(mTankItem.mUIArtName);
        }
        this.mBattleChangeTank.gameObject.SetActive(false);
    }
    public void OnRoleChangeClick()
    {
        this.mBattleChangeTank.gameObject.SetActive(true);
        mBattleChangeTank.SetDisplay();
    }
    void OnDisable()
    {
        // Hiding the respawn panel also hides the tank-change panel.
        this.mBattleChangeTank.gameObject.SetActive(false);
    }
    //更新复活时间
    private void UpdateTime()
    {
        // A time that is already zero or negative at a tick shows 0 and closes at once.
        if (mFixTime > 0)
        {
            mFixTime -= 1;
            mReLiveLabel.text = mFixTime.ToString();
            if (mFixTime <= 0)
            {
                base.CancelInvoke();
                CloseRePlay();
            }
        }
        else
        {
            base.CancelInvoke();
            mReLiveLabel.text = "0";
            CloseRePlay();
        }
    }
    //关闭复活界面
    public void CloseRePlay()
    {
        // After the battle has finished, the panel stays up and the joystick stays hidden.
        if (LMMonoSignleton<UIBattle>.GetInstance().bIsFinish)
        {
            return;
        }
        this.gameObject.SetActive(false);
        LMMonoSignleton<UIBattle>.GetInstance().mEasyJoystickMove.gameObject.SetActive(true);
    }
}
