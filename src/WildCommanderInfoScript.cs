/*
 * Top bar of a commander battle that shows both players' name, flag and season level, plus a
 * double-energy marker. Awake subscribes to two global events and hides the marker. The top-UI
 * event fills the left side from the local player and the right side from the TankActor passed as
 * the argument. The double-energy event shows the marker. OnDestroy removes both subscriptions
 * only if the event manager still exists.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// 指挥官波次面版
/// </summary>
public class WildCommanderInfoScript : MonoBehaviour
{
    public UILabel mLabelNameLeft;
    public WildCollectionFlagItemScript mFlagLeft;
    public UILabel mLabelNameRight;
    public WildCollectionFlagItemScript mFlagRight;

    public WildSeasonLevelScript mSeasonLeft;
    public WildSeasonLevelScript mSeasonRight;

    public GameObject mDoubleEnergy;

	/// <summary>
	/// 进入战场前就收到服务器发来的mColoie的值所以无法收到事件监听
	/// 移到进入战场之后添加的监听事件
	/// </summary>
	void Awake()
	{
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_TOP_UI, HandleCommanderUIEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, HandleCommanderDoubleEnrgy);

		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, HandleCommanderDoubleEnrgy);
		mDoubleEnergy.SetActive (false);
	}

    /// <summary>
    /// 设置红蓝对战玩家信息
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    public void HandleCommanderUIEvent(int iEventID, System.Object args)
    {
        // The argument must be a TankActor, or this cast throws.
        TankActor mOtherPlayer = (TankActor)(args);

        mLabelNameLeft.text = TankActorManager.GetLocalPlayer().GetLocalPlayerBase().strNickName;
        // Flags are drawn in colour, so the cell script adds the flag_ prefix to the country.
        mFlagLeft.SetDisPlay(false, TankActorManager.GetLocalPlayer().GetCountry());
        mSeasonLeft.SetDisplay(TankActorManager.GetLocalPlayer().GetLocalPlayerBase().iValiantPoint,false,true);

        mLabelNameRight.text = mOtherPlayer.GetOtherPlayerBase().strNickName;
        mFlagRight.SetDisPlay(false, mOtherPlayer.GetOtherPlayerBase().strCountry);
        mSeasonRight.SetDisplay(mOtherPlayer.GetOtherPlayerBase().iValiantPoint, false,true);
    }

	private void HandleCommanderDoubleEnrgy(int iEventID, System.Object args)
	{
		if(null != mDoubleEnergy)
		{
			mDoubleEnergy.SetActive (true);
		}else{
			Debug.Log("mDoubleEnergy == null");
		}
	}

    void OnDestroy()
    {
        // Checks without creating a manager, so teardown never builds a new one just to
        // unsubscribe.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_TOP_UI, HandleCommanderUIEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_COMMANDER_DOUBLE_ENERGY, HandleCommanderDoubleEnrgy);
        }
    }
}
