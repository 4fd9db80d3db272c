/*
 * Keeps the two base health displays in step with EVENT_BATTLE_BASE_ATTACK events: the friendly
 * base fills the left side and the other base the right. Each event updates a number label and
 * lights segments in proportion to current over maximum health. The handler is subscribed in Awake
 * and unsubscribed in OnDestroy.
 */
using UnityEngine;

public class WildBattleOffensiveHpScript : MonoBehaviour {

    public GameObject[] mLeftHps;
    public GameObject[] mRightHps;
    public UILabel mLabelLeftHp;
    public UILabel mLabelRightHp;

    public WildBattleOffensiveHpScript()
	{
		
	}

    void Awake()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BATTLE_BASE_ATTACK, HandleBaseAttackEvent);
    }

    private void HandleBaseAttackEvent(int iEventID, object args)
    {
        EventArgs_Base_Attack mData = (EventArgs_Base_Attack)args;
        if (mData.bIsFriend)
        {
            // The previous value is read back from the label, so the label must hold an integer
            // before the first friendly event. A drop shows a 3-second warning tip, and only the
            // friendly side warns.
            if (mData.iCurrentHp < int.Parse(mLabelLeftHp.text))
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_WILDBATTLE_BASEWARING), null, 3.0f, TipsType.Warn);
            }

            mLabelLeftHp.text = mData.iCurrentHp.ToString();
            // Tenths of health, truncated: 450 of 1000 gives 4, lighting segments 0 to 3. Full
            // health gives 10, so entries past index 9 never light.
            int iIndex = (int)((float)mData.iCurrentHp / (float)mData.iMaxHp * 10);
            for (int i = 0; i < mLeftHps.Length; i++)
            {
                if (i < iIndex)
                {
                    mLeftHps[i].SetActive(true);
                }
                else
                {
                    mLeftHps[i].SetActive(false);
                }
            }
        }
        else
        {
            mLabelRightHp.text = mData.iCurrentHp.ToString();
            int iIndex = (int)((float)mData.iCurrentHp / (float)mData.iMaxHp * 10);
            for (int i = 0; i < mRightHps.Length; i++)
            {
                if (i < iIndex)
                {
                    mRightHps[i].SetActive(true);
                }
                else
                {
                    mRightHps[i].SetActive(false);
                }
            }
        }
    }

    void OnDestroy()
    {
        // The instance is checked first, so teardown only unsubscribes from a manager that already
        // exists and never asks GetInstance to provide one.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_BATTLE_BASE_ATTACK, HandleBaseAttackEvent);
        }

        for (int i = 0; i < mLeftHps.Length; i++)
        {
            mLeftHps[i] = null;
        }
        mLeftHps = null;

        for (int i = 0; i < mRightHps.Length; i++)
        {
            mRightHps[i] = null;
        }
        mRightHps = null;

        mLabelLeftHp = null;
        mLabelRightHp = null;
    }
}
