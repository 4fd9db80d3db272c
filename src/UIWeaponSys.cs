/*
 * Passes the weapon button's state through to the first UIWeaponSysItem and reacts to joystick
 * start events from GlobalEventManager. A skill-joystick press either cancels a selected skill
 * when click-fire is open, or sends a ready state. After sending ready, it fires type-1 skills at
 * once through the tank's character controller, or switches the button to skill mode. SetDisplay
 * loads the current skill of the on-battle tank entity into the button, and the other public
 * methods read or set that same item.
 */
using UnityEngine;
using FenbeNex;

/// <summary>
/// Drives the special-weapon button, slot 0, from skill-joystick start events.
/// </summary>
public class UIWeaponSys : MonoBehaviour {
    const int EVENT_JOYSTICK_START = 114;

    public UIWeaponSysItem[] mUIWeaponSysItemArray;
	// Use this for initialization
	void Start () {
        // Unsubscribing first keeps the handler from being registered twice with the manager.
        LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent(EVENT_JOYSTICK_START, HandleJoystickStartEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent(EVENT_JOYSTICK_START, HandleJoystickStartEvent);
    }

    void OnDestroy()
    {
        // Checks for the manager through the non-creating accessor and skips the unsubscription
        // when it returns null.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent(EVENT_JOYSTICK_START, HandleJoystickStartEvent);
        }
        for (int i = 0; i < mUIWeaponSysItemArray.Length; i++)
        {
            mUIWeaponSysItemArray[i] = null;
        }
        mUIWeaponSysItemArray = null;
    }

    void HandleJoystickStartEvent(int iEventID, System.Object args)
    {
        EventArgs_Joystick joystickArg = (EventArgs_Joystick)args;
        Vector3 center = joystickArg.center;
        Vector3 worldCenter = joystickArg.worldCenter;
        Vector2 normalizedPosition = joystickArg.normalizedPosition;
        bool bCancel = joystickArg.bCancel;
        // Only a fresh skill-joystick press acts; cancels and other joysticks are ignored.
        if (joystickArg.joystickType != JOYSTICK_TYPE.SKILL || bCancel)
        {
            return;
        }
		
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
        // Acts as a toggle: with click-fire open and slot 0 already selected, another press sends
        // the cancel state and puts the button back to normal.
        if (LMMonoSignleton<UIBattle>.GetInstanceWithoutCreate().IsOpenClickFire() && mUIWeaponSysItemArray[0].IsSelected())
        {
            tankSystem.SendSuperSkillState(GSProto.enBigSkillState.enBigSkillState_CancelSend);
            mUIWeaponSysItemArray[0].SetWeaponType(WeaponType.WeaponType_Normal);
        }
        else
        {
            tankSystem.SendSuperSkillState(GSProto.enBigSkillState.enBigSkillState_ReadySend);

            //判断使用技能类型
            SkillItem skillItem = LMMonoSignleton<SkillFactory>.GetInstance().GetOnBattleSkillItem(false);
            // Use type 1 fires at once through the local tank's controller and then returns, so
            // the button stays in its current mode and the guide is not advanced.
            if (skillItem != null && skillItem.mUseType == 1)
            {
                TankActor tankActor = TankActorManager.GetLocalPlayer();
                if (tankActor != null)
                {
                    CustomCharacterController ccc = tankActor.GetCustomCharacterController();
                    if (ccc != null)
                    {
                        ccc.doSkillAttack();
                    }
                }
                return;
            }

            mUIWeaponSysItemArray[0].SetWeaponType(WeaponType.WeaponType_Skill);
            // Pressing the skill while the battle guide is on step 7 moves the guide to step 8.
            if(LMMonoSignleton<UIBattle>.GetInstance().mGuideStep == 7)
            {
                LMMonoSignleton<UIBattle>.GetInstance().DoBattleGuideStep(8);
            }
            
        }
    }

    void HandleJoystickEndEvent(int iEventID, System.Object args)
    {
        EventArgs_Joystick joystickArg = (EventArgs_Joystick)args;
        Vector3 center = joystickArg.center;
        Vector3 worldCenter = joystickArg.worldCenter;
        Vector2 normalizedPosition = joystickArg.normalizedPosition;
        bool bCancel = joystickArg.bCancel;
    }

    /// <summary>
    /// If any link from actor to tank system to entity to skill system is missing, the button stays
    /// as it was.
    /// </summary>
    public void SetDisplay()
    {
        Entity entity = null;
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            TankSystem tankSystem = actor.GetSubSystem<TankSystem>();
            if (tankSystem != null)
            {
                int iTankID = tankSystem.GetOnBattleTankID();
                entity = tankSystem.GetTankEntity(iTankID);
            }
        }
        if (entity != null)
        {
            SkillSystem skillSystem = entity.GetSubSystem<SkillSystem>();
            if (skillSystem != null)
            {
                mUIWeaponSysItemArray[0].SetDisplay(skillSystem.GetCurSkill());
            }
        }
    }
    public void StartCD(int iCDTime)
    {
        mUIWeaponSysItemArray[0].StartCD(iCDTime);
    }
    public WeaponType GetWeaponType()
    {
        return mUIWeaponSysItemArray[0].GetWeaponType();
    }
    public int GetSkillUseType()
    {
        return mUIWeaponSysItemArray[0].GetSkillUseType();
    }

    public void SetWeaponType(WeaponType weaponType)
    {
        mUIWeaponSysItemArray[0].SetWeaponType(weaponType);
    }
}
