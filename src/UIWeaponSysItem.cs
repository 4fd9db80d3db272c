/*
 * Runs the battle skill button: an energy gauge that refills over time, the joystick icon that
 * reflects its state, and the skill data behind it. Start subscribes to the skill CD and energy
 * events, whose energy values overwrite mAngerValue, and starts polling UpdateValue, which adds
 * the tank's refill rate and redraws two fill layers. When energy reaches 100 the gauge mask
 * hides, the skill factory's CD is set to 0 and the ready sound plays unless the icon already
 * shows the full sprite. Update reads the weapon type and the mask's active state each frame to
 * pick one of three looks: selected, full and pulsing, or charging. SetDisplay loads the skill,
 * syncs the item count from the player's skill list and sets the collider and use type.
 */
using UnityEngine;
using System.Collections.Generic;
using GSProto;
using FenbeNex;

public class UIWeaponSysItem : MonoBehaviour
{
	public UISprite mSpriteMask;			//低层的图片
	public UISprite mSpriteMaskRed;			//中间的图片
	public BoxCollider mBoxCollider;		//大小的块
	public BoxCollider mPCMaskBoxCollider;	//电脑模式的碰撞块
	public TankJoystick mTankJoystick;
	public TweenScale mTweenScale;
	public GameObject mSpriteFill;
	
	private Skill			mSkillInfo;
	private int 			mHeroID;
	/// <summary>
	/// Energy refilled per second, read from the tank config in SetDisplay; each 0.05 s tick adds a
	/// twentieth of it.
	/// </summary>
	private float			mAngerReinstate;
	private ItemItem		mItemCfg;
	private int 			mSkillUseType;		// 技能的攻击类型：普通攻击、扇形攻击、范围攻击、单体攻击 com.proto.skill.SkillRange
	private WeaponType   	mWeaponType;		// 是否处于技能界面
	/// <summary>
	/// Energy on a 0 to 100 scale; UpdateValue treats 100 or more as full.
	/// </summary>
	private float			mAngerValue;
	
	/// <summary>
	/// Unsubscribes only when GetInstanceWithoutCreate returns the event manager, and the same kind
	/// of check guards the skill CD reset.
	/// </summary>
	private void OnDestroy()
	{
		if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent( (int)GlobalEventDef.EVENT_SKILLCDCHG, HandleSkillCDChangeEvent);
			LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_SONGSHU_ANGERVALUE_CHANGE, HandleAngryValueChangeEvent);
		}

		mSpriteMask = null;
		mSpriteMaskRed = null;
		mBoxCollider = null;
		mPCMaskBoxCollider = null;
		mItemCfg = null;
		mTankJoystick = null;
		mTweenScale = null;
		mSpriteFill = null;
		mSkillInfo = null;
		CancelInvoke("UpdateValue");

		if (LMMonoSignleton<SkillFactory>.GetInstanceWithoutCreate() != null)
		{
			LMMonoSignleton<SkillFactory>.GetInstanceWithoutCreate().SetSkillCD(0);
		}
	}

	void Start() 
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent( (int)GlobalEventDef.EVENT_SKILLCDCHG, HandleSkillCDChangeEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent( (int)GlobalEventDef.EVENT_SKILLCDCHG, HandleSkillCDChangeEvent);		//改变的CD
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent( (int)GlobalEventDef.EVENT_SONGSHU_ANGERVALUE_CHANGE, HandleAngryValueChangeEvent);
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent( (int)GlobalEventDef.EVENT_SONGSHU_ANGERVALUE_CHANGE, HandleAngryValueChangeEvent);			// 当前能量值
		
		CancelInvoke("UpdateValue");
		// Polled every 0.05 s rather than every frame; the gauge step below scales by
		// the 0.05 s interval.
		InvokeRepeating("UpdateValue", 0, 0.05f);
	}

	public Skill GetSkillInfo()
	{
		return mSkillInfo;
	} 
	
	/// <summary>
	/// True only in skill mode, which Update shows with the select sprite.
	/// </summary>
	public bool IsSelected() 
	{
		if( mWeaponType == WeaponType.WeaponType_Skill )
		{
			return true;
		}
		return false;
	}
	
	public int GetSkillUseType()
	{
		return mSkillUseType;
	}

	/// <summary>
	/// Overwrites the energy instead of adding to it; the next tick refills from this value.
	/// </summary>
	public void RefreshAnger( float fAnger )
	{
		mAngerValue = fAnger;
	}

	public void StartCD( int iCDTime ) 
	{
	}

	public void SetCollider( bool isClick)
	{
		mBoxCollider.enabled = isClick;
	}

	public void SetPCMask( bool bMask )
	{
		if( null != mPCMaskBoxCollider )
		{
			mPCMaskBoxCollider.enabled = bMask;
		}
	}
	
	/// <summary>
	/// Two layers: mSpriteMaskRed jumps straight to the true energy, while mSpriteMask trails
	/// behind at 1.0 fill per second until it catches up. Example: red at 0.6 and mask at 0.4 with
	/// a 0.05 s tick gives a mask of 0.45.
	/// </summary>
	protected void UpdateValue()
	{
		// Below 100 this branch runs on every tick: it refills, clamps at 100 and forces the
		// weapon type back to normal, so a skill selection set through SetWeaponType lasts only
		// while the gauge is full. Example: with a refill rate of 10 and energy at 50, one tick
		// gives 50.5 and a red fill of 0.505.
		if( mAngerValue < 100f )
		{
			mSpriteMask.gameObject.SetActive( true );
			mAngerValue += mAngerReinstate * 0.05f;
			if(mAngerValue > 100f)
			{
				mAngerValue = 100f;
			}
			mSpriteMaskRed.fillAmount = mAngerValue / 100f;
			if(mSpriteMask.fillAmount < mSpriteMaskRed.fillAmount)
			{
				float fTemp = mSpriteMask.fillAmount + 1f * 0.05f;
				if( fTemp >  mSpriteMaskRed.fillAmount )
				{
					mSpriteMask.fillAmount = mSpriteMaskRed.fillAmount;
				}
				else
				{	
					mSpriteMask.fillAmount += 1f * 0.05f;
				}
			}
			else
			{
				mSpriteMask.fillAmount = mSpriteMaskRed.fillAmount;
			} 

			// 获取大块的精灵，会从全满转为非全满，切换图标
			UISprite tmpUISprite = mTankJoystick.GetComponent<UISprite>();
			if( null != tmpUISprite )
			{
				tmpUISprite.spriteName ="battle_big_bottom";
			}
			mWeaponType = WeaponType.WeaponType_Normal;

		}
		else
		{
			// Runs once per fill: the mask's active flag records that the switch to the full state
			// already happened, and the next drop below 100 reactivates it.
			if( mSpriteMask.gameObject.activeSelf )
			{
				mSpriteMask.gameObject.SetActive( false );

				// 获取大块的精灵，会从非全满转为全满，切换图标
				UISprite tmpUISprite = mTankJoystick.GetComponent<UISprite>();
				if( null != tmpUISprite && tmpUISprite.spriteName != "battle_big_bottommax" )
				{
					tmpUISprite.spriteName ="battle_big_bottommax";
					LMMonoSignleton<LMAudioSgl>.GetInstance().PlayUISoundEffect( enSound.KEY_SUPERREADY, null);
				}
				LMMonoSignleton<SkillFactory>.GetInstance().SetSkillCD(0);
			}
		}

	}
	
	public WeaponType GetWeaponType()
	{
		return mWeaponType;
	}

	public void SetWeaponType( WeaponType weaponType )
	{
		mWeaponType = weaponType;
	}

	/// <summary>
	/// Looks are checked in order: skill mode first, then a full gauge (mask hidden), then
	/// charging. In the full branch the fill effect's child tweens restart only on the frame
	/// mSpriteFill goes from inactive to active, so they play once per fill rather than every
	/// frame.
	/// </summary>
	void Update() 
	{
		if( WeaponType.WeaponType_Skill == mWeaponType )
		{
			if( null != mTweenScale && mTweenScale.enabled )
			{
				mTweenScale.enabled = false;
				// The pulse tween is stopped wherever it is, so the scale is set back to 1 to
				// avoid leaving the button mid-pulse.
				mTweenScale.transform.localScale = new Vector3( 1f, 1f, 1f );
			}

			UISprite tmpUISprite = mTankJoystick.GetComponent<UISprite>();
			if( null != tmpUISprite )
			{
				tmpUISprite.spriteName ="battle_big_select";
			}

			if( null != mSpriteFill )
			{
				mSpriteFill.gameObject.SetActive( false );
			}
		}
		else if( false == mSpriteMask.gameObject.activeSelf )
		{
			if( null != mTweenScale && false == mTweenScale.enabled )
			{
				mTweenScale.enabled = true;
				mTweenScale.transform.localScale = new Vector3( 1f, 1f, 1f );
			}

			// 获取大块的精灵，会从非全满转为全满，切换图标
			UISprite tmpUISprite = mTankJoystick.GetComponent<UISprite>();
			if( null != tmpUISprite )
			{
				tmpUISprite.spriteName ="battle_big_bottommax";
			}

			if( null != mSpriteFill )
			{
				if( false == mSpriteFill.gameObject.activeSelf )
				{
					mSpriteFill.gameObject.SetActive(true);
					
					TweenScale[] tmTweenScale = mSpriteFill.GetComponentsInChildren<TweenScale>();
					for(int i = 0;null != tmTweenScale && i < tmTweenScale.Length;i++ )
					{
						tmTweenScale[i].from = new Vector3(0.5f, 0.5f, 0.5f);
						tmTweenScale[i].to = new Vector3(1f, 1f, 1f);
						tmTweenScale[i].ResetToBeginning();
						tmTweenScale[i].PlayForward();
					}
					
					TweenAlpha[] tmpTweenAlpha = mSpriteFill.GetComponentsInChildren<TweenAlpha>();
					for( int i = 0;null != tmpTweenAlpha && i < tmpTweenAlpha.Length;i++ )
					{
						tmpTweenAlpha[i].from = 0.0f;
						tmpTweenAlpha[i].to = 0.7f;
						tmpTweenAlpha[i].ResetToBeginning();
						tmpTweenAlpha[i].PlayForward();
					}
				}
			}
		}
		else
		{
			if( null != mTweenScale )
			{
				mTweenScale.enabled = false;
			}
			
			if( null != mSpriteFill )
			{
				mSpriteFill.gameObject.SetActive( false );
			}
		}
	}

	/// <summary>
	/// Returns early with collider and use type untouched when there is no actor or bag system; the
	/// gameObject has already been activated by then.
	/// </summary>
	public void SetDisplay(Skill info) 
	{	
		mSkillInfo = info;
		if (info != null)
		{
			this.gameObject.SetActive(true);
			Actor					actor = GameManager.GetInstance().GetActor();
			if(null == actor)
			{
				return;
			}

			BagSystem				mBagSystem = actor.GetSubSystem<BagSystem>();
			if(null == mBagSystem )
			{
				return;
			}

			TankActor tankActor = TankActorManager.GetLocalPlayer();
			if( null != tankActor )
			{
				mHeroID = tankActor.GetTankID();
				TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem( mHeroID );
				if(item!=null)
				{
					mAngerReinstate = item.mAngryReinstate;
                }

				PlayerBase localPlayerBase = tankActor.GetLocalPlayerBase();
				if( null != localPlayerBase )
				{
					List<SkillInfo> szSkillList = localPlayerBase.szSkillList;
					if( null != szSkillList )
					{
						for(int i = 0; i < szSkillList.Count; i ++ )
						{
							// Entries whose count is 1000 are skipped, and only the first matching
							// skill is copied into the bag.
							if( szSkillList[i].iSkillID == info.mSkillID 
							   && szSkillList[i].iCount != 1000)
							{
								mBagSystem.ChangeBagItemCount( info.mSkillItemID, szSkillList[i].iCount );
								break;
							}
						}
					}
				}
			}
			int count = mBagSystem.GetSameItemCount(info.mSkillItemID);	// 技能的等级，道具的数量

			mItemCfg = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(info.mSkillItemID);
			if(mItemCfg!=null)
			{
				mBoxCollider.enabled = true;
				string iconname = mItemCfg.mUIArtID;
			}
			
			SkillItem skillConfigItem = LMMonoSignleton<SkillFactory>.GetInstance().GetSkillItem(info.mSkillID);		// 技能的配置表
			if( null != skillConfigItem )
			{
				int iSkillCategory = skillConfigItem.mSkillType;
				// Skill types other than 0 and 1 keep the collider as the item lookup set it; type
				// 1 disables clicks even when the item enabled them.
				switch( iSkillCategory )
				{
				case 0:	// 角色攻击 
					mBoxCollider.enabled = true;
					mSkillUseType = skillConfigItem.mUseType;
					break;
				case 1:	// 角色专属防御
					mBoxCollider.enabled = false;
					break;
				}
			}
		}
		else
		{
			this.gameObject.SetActive(false);
		}
		if( null != mTankJoystick )
		{
			// Runs on every path, including a null skill, so the joystick receives whatever
			// mSkillUseType was last set.
			mTankJoystick.mUseType = mSkillUseType;
		}
	}
	
	public void HandleAngryValueChangeEvent( int iEventID, System.Object args)
	{
		EventArgs_AngerValue_Change eventArg = (EventArgs_AngerValue_Change)args;
		RefreshAnger( eventArg.mAngryValue );
	}

	public void HandleSkillCDChangeEvent(int iEventID, System.Object args)
	{
		if( null == mSkillInfo )
		{
			Debug.LogError("UIWeaponSysItem.mSkillInfo  null");
			return;
		}

		EventArgs_SkillCDChg eventArg = (EventArgs_SkillCDChg)args;
		for(int i = 0; i < eventArg.data.szChgSkillCDList.Count; i ++ )
		{
			if( mSkillInfo.mSkillID == eventArg.data.szChgSkillCDList[i].iSkillID 
			    && eventArg.data.szChgSkillCDList[i].iCDTime < 0 )
			{
				continue;
			}
		}
	}

	/// <summary>
	/// Needs SetDisplay to have set a skill first; reads the item count on each click and raises
	/// the no-item battle event with a default argument only when none are left.
	/// </summary>
	public void IconMaskClick()
	{
		int num = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<BagSystem>().GetSameItemCount(mSkillInfo.mSkillItemID);
		if( num <= 0 )
		{
			LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_ONBATTLE_NOITEM, default(EventArgs_OnBattleNoItem));
		}
	}
}
