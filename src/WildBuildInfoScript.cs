/*
 * Shows an info panel for a map building: its stats, its attack and armor types and, when
 * upgrading, the stat gains, resource costs, build time, diamond price and the map cells the next
 * level unlocks. SetDisplay is the entry point. For an upgrade that still has unmet building-level
 * needs it fills a list of those needs through SetLevel; otherwise SetInfo fills the stat view.
 * Fields written by SetInfo (block id, resource shortfalls, unlock coordinates) are read later by
 * the grid cell callbacks and by the cost and purchase handlers. Button handlers raise global
 * events, and the cost dialog's answer sends an exchange request through the player's ShopSystem.
 */
using GSProto;
using FenbeNex;
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class WildBuildInfoScript : MonoBehaviour
{

	public UILabel mLabelTitle; //坦克标题
	public UILabel mLabelNeedIcon; //需要的钢铁
	public UILabel mLabelNeedSource; //需要的能源
	public UILabel mLabelNeedDiamond; //狼棒数量
	public GameObject mIconObj; //icon GameObject
	public GameObject mSourceObj; //能量 GameObject
	public GameObject mAttackObj; //攻击力按钮
	public GameObject mRangeObj;//范围按钮
	public GameObject mHpObj;//血量按钮
	public GameObject mAttactTypeObj; //进攻类型
	public GameObject mArmorObj; //防御类型
	public GameObject mSuoObj;//锁定info
	public UILabel mSuoLabel;//锁定info

	public GameObject mUnclockObj;	 //升级解锁物体，(new)
	public UILabel mLabelSkill1Property, mLabelSkill2Property, mLabelSkill3Property;	//属性1

	public UILabel mLabelPropertyAdd1, mLabelPropertyAdd2, mLabelPropertyAdd3;	//属性加成

	public UILabel mLabelAttactTypeInfo, mLabelArmorInfo;

	public UILabel mLabelAttactTypeValue, mLabelArmorValue;//进攻类型info


	public UILabel mLabelAttactTypeTitle, mLabelArmorTitle;//进攻类型标题

	public UISprite mSpriteAttactType, mSpriteArmor;//进攻类型icon

	public UIGrid mTopGrid; //topgrid

	public UILabel mLabelTime; //时间

	public UISprite mIcon;

	public LMGridScript mGrid; //new

	public UITextureInfo mTexture;

	/***on 新建建筑 ***/
	public GameObject mBuildLevelObj; //建筑等级不够
	public GameObject mBuildEnoughObj; //建筑等级足够
	public LMGridScript mBuildLevelGrid;
	public UILabel mBuildLevelLabel;

	public GameObject[] mInfoObj;//帮助信息Obj
	public GameObject mAttactTypeInfoObj; //攻击类型
	public GameObject mArmorInfoObj;//防御类型

	public GameObject mGuideArrowObj; //指引动画
	public UILabel mLabelGuide; //指引文字

	/// <summary>
	/// Block id last passed to SetInfo; the exchange requests sent from the cost dialog use it.
	/// </summary>
	int mBlockID;
	bool mIsUpgrade;
	/// <summary>
	/// Flat list of tile coordinates read in pairs: entries 2k and 2k+1 are the two values for
	/// unlock cell k.
	/// </summary>
	string[] mUnLockDate; //解锁坐标数组 (new)

	int mNeedIcon;
	int mNeedSource;
	/// <summary>
	/// Resource shortfalls (needed minus owned) from the last upgrade view. A value above zero
	/// means the player is short and that amount is priced in diamonds by HandleBuyUpgradeCost.
	/// </summary>
	int mAddIcon;
	int mAddSource;

	/// <summary>
	/// Picks which callback the cost dialog uses: true after OnBtnUpgrade (begin upgrade), false
	/// after OnBtnCompleteUpgrade (finish now).
	/// </summary>
	bool isClickUpgrade = true;

	/// <summary>
	/// Unmet level needs for the current upgrade; SetDisplay fills it and the level grid cells
	/// index into it.
	/// </summary>
	List<BuildingLevelNeed> mBuildinEnoughList = new List<BuildingLevelNeed>();

	void Start()
	{
		// Sized to mInfoObj here, so the info toggles only work once Start has run.
		bShowInfo = new bool[mInfoObj.Length];

		// Each event is unsubscribed before it is subscribed, so an earlier registration of the
		// same handler is removed first.
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE, new EventNotify(HandleClosePanelEvent));//关闭事件 
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE, new EventNotify(HandleClosePanelEvent));//关闭事件
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyFinishEvent));//消费成功
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyFinishEvent));//消费成功
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILDING_COST_NOT_ENOUGH, new EventNotify(HandleBuyUpgradeCost));//消费
		LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BUILDING_COST_NOT_ENOUGH, new EventNotify(HandleBuyUpgradeCost));//消费
	}

	/// <summary>
	/// 显示界面
	/// </summary>
	/// <param name="blockID"></param>
	/// <param name="isUpgrade"></param>
	public void SetDisplay(int blockID, bool isUpgrade = false)
	{
		// Upgrades are gated on other buildings' levels. Example: if LevelNeedList returns two
		// entries, the need view opens with two cells instead of the stat view.
		if (isUpgrade)
		{
			bool Isenough =true; //所有条件成立
			List<BuildingLevelNeed> typeList = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().LevelNeedList(blockID);
			// The list is cleared and refilled on every upgrade call, so the level grid never
			// shows needs from an earlier block.
			mBuildinEnoughList.Clear();
			mBuildinEnoughList.AddRange(typeList);
			if (mBuildinEnoughList.Count > 0)
			{
				Isenough = false;
			}
			if (Isenough)//子建筑等级足够情况
			{
				mBuildLevelObj.SetActive(false);
				mBuildEnoughObj.SetActive(true);
				SetInfo(blockID, isUpgrade);
			}
			else //子建筑等级不够情况
			{
				mBuildLevelObj.SetActive(true);
				mBuildEnoughObj.SetActive(false);
				// SetLevel reads mBuildinEnoughList, so it must run after the list is refilled
				// above.
				SetLevel(blockID);
			}
		}
		else
		{
			mBuildLevelObj.SetActive(false);
			mBuildEnoughObj.SetActive(true);
			SetInfo(blockID, isUpgrade);
		}
	}

	/// <summary>
	/// 显示建筑等级显示
	/// 需求变更直接打开数据
	/// </summary>
	/// <param name="blockID"></param>
	public void SetLevel(int blockID)
	{
		TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(blockID);
		BuildingLvUpItem buildingItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(blockID);
		// The title shows the level of the next building id, the level being upgraded to.
		BuildingLvUpItem buildingNextItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(buildingItem.mNextBuildingId);
		mLabelTitle.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.RESERVED_1455), LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID), buildingNextItem.mBuildingLevel);

		mBuildLevelLabel.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_TIP16), LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID));

		ElementIconItem elementIconItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetBlockItem(blockID);
		if (elementIconItem != null)
		{
			mTexture.SetDisplay(elementIconItem.mBlockIcon);
		}

		//设置列表
		mBuildLevelGrid.onSetCell += HandleSetBuildingLevelCell;
		// The grid calls HandleSetBuildingLevelCell once per cell, one for each entry of
		// mBuildinEnoughList.
		mBuildLevelGrid.SetCount(mBuildinEnoughList.Count);

		ReMoveGuide();
	}

	/// <summary>
	/// 显示介绍和数据
	/// </summary>
	/// <param name="blockID">建筑id</param>
	/// <param name="isUpgrade">是否是升级</param>
	public void SetInfo(int blockID, bool isUpgrade = false)
	{
		Debug.Log("blockID" + blockID);

		// Stored for the cost dialog handlers, which act on whichever block was shown last.
		mBlockID = blockID;
		mIsUpgrade = isUpgrade;
		TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(blockID);
		BuildingLvUpItem buildingItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(blockID);
		ElementIconItem elementIconItem = LMMonoSignleton<PlayerFactory>.GetInstance().GetBlockItem(blockID);
		if (elementIconItem != null)
		{
			mTexture.SetDisplay(elementIconItem.mBlockIcon);
		}

		// Blocks without an upgrade entry get only their name and description. This path uses
		// elementIconItem, so such a block needs an icon entry.
		if (buildingItem == null)
		{
			mAttackObj.SetActive(false);
			mRangeObj.SetActive(false);
			mHpObj.SetActive(false);
			mSuoObj.SetActive(false);
			mSuoLabel.gameObject.SetActive(true);

			mSuoLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(elementIconItem.mBlockDes);

			mLabelTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(elementIconItem.mBlockName);
			return;
		}
		// The gain labels start hidden; the upgrade branch shows each one only when its gain is
		// positive.
		mLabelPropertyAdd1.gameObject.SetActive(false);
		mLabelPropertyAdd2.gameObject.SetActive(false);
		mLabelPropertyAdd3.gameObject.SetActive(false);
		mLabelSkill2Property.text = tankItem.mAttackDamage.ToString();
		mLabelSkill3Property.text = tankItem.mHitArea.ToString();
		// All stat buttons are first moved out of the top grid, then only the ones that apply are
		// added back, so none from an earlier block is left over.
		ClearBtnParent();
		SetBtnParent(mHpObj.gameObject, true);
		// Buildings of type 7 show HP and armor only, with no attack, attack-type or range
		// buttons.
		if ((int)buildingItem.mBuildingType == 7)
		{
			SetBtnParent(mArmorObj.gameObject, true);
			if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base)
			{
				mLabelSkill1Property.text = tankItem.mHp.ToString();
			}
			else
			{
				// Outside base mode the HP is scaled by a global factor string, for example 1000
				// HP times "1.5" gives 1500. float.Parse uses the invariant culture.
				float hp = tankItem.mHp * float.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_COMMANDER_HPFACTOR), CultureInfo.InvariantCulture);
				mLabelSkill1Property.text = hp.ToString();
			}
		}
		else
		{
			SetBtnParent(mAttackObj.gameObject, true);
			SetBtnParent(mAttactTypeObj.gameObject, true);
			SetBtnParent(mArmorObj.gameObject, true);
			//新需求 攻击范围 防御 改为 护甲 攻击类型不存在ringraduis
			SetBtnParent(mRangeObj.gameObject, true);
			mLabelSkill1Property.text = tankItem.mHp.ToString();
		}


		// Repositions after the buttons are added so the grid lays out only the ones now shown.
		mTopGrid.Reposition();
		//  防守type
		string[] printID = tankItem.mADType.Split('#');
		if (printID.Length > 0)
		{
			int attackType = int.Parse(printID[0]);
			AttackDefensiveDescriptionTableItem mAttackDefensiveByADID = LMMonoSignleton<TankFactory>.GetInstance().GetAttackDefensiveByADID(attackType);
			if (mAttackDefensiveByADID != null)
			{
				mLabelAttactTypeInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mAttackDefensiveByADID.mDesLocID);
				mLabelAttactTypeValue.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mAttackDefensiveByADID.mNameLocID);
				mLabelAttactTypeTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mAttackDefensiveByADID.mNameLocID);
				mSpriteAttactType.spriteName = mAttackDefensiveByADID.mADIcon;
			}
			if (printID.Length > 1)
			{
				int attactType = int.Parse(printID[1]);
				AttackDefensiveDescriptionTableItem mArmorDefensiveByADID = LMMonoSignleton<TankFactory>.GetInstance().GetAttackDefensiveByADID(attactType);
				if (mArmorDefensiveByADID != null)
				{
					mLabelArmorInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mArmorDefensiveByADID.mDesLocID);
					mLabelArmorValue.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mArmorDefensiveByADID.mNameLocID);
					mLabelArmorTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(mArmorDefensiveByADID.mNameLocID);
					mSpriteArmor.spriteName = mArmorDefensiveByADID.mADIcon;
				}
			}
		}

		//升级情况
		if (mIsUpgrade)
		{
			// The guide arrow is only turned on here; this panel does not turn it off again.
			if (LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseUpgrade) || LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderUpgrade))
			{
				mGuideArrowObj.SetActive(true);
				if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base)
				{
					mLabelGuide.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME35);
				}
				else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
				{
					mLabelGuide.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME36);
				}
			}
			mSuoObj.SetActive(true);
			mSuoLabel.gameObject.SetActive(false);
			TankItem nextTank = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(buildingItem.mNextBuildingId);
			BuildingLvUpItem nextBuildingItem = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().BuildingLvUpItem(buildingItem.mNextBuildingId);

			//设置属性加成
			float propertyAdd1 = nextTank.mHp - tankItem.mHp;
			if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander)
			{
				propertyAdd1 *= float.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue(enGlobal.KEY_COMMANDER_HPFACTOR), CultureInfo.InvariantCulture);
			}
			if (propertyAdd1 > 0)
			{
				mLabelPropertyAdd1.text = propertyAdd1.ToString();
				mLabelPropertyAdd1.gameObject.SetActive(true);
			}

			int propertyAdd2 = nextTank.mAttackDamage - tankItem.mAttackDamage;
			if (propertyAdd2 > 0)
			{
				mLabelPropertyAdd2.text = propertyAdd2.ToString();
				mLabelPropertyAdd2.gameObject.SetActive(true);
			}

			float propertyAdd3 = nextTank.mHitArea - tankItem.mHitArea;
			if (propertyAdd3 > 0f)
			{
				mLabelPropertyAdd3.text = propertyAdd3.ToString();
				mLabelPropertyAdd3.gameObject.SetActive(true);
			}

			//消耗描述
			string[] comsumeValues = buildingItem.mBuildingLvUpNeed.Split('|');
			string[] unlockDate = buildingItem.mNextUnlockBuilding.Split('|');
			string[] time = buildingItem.mBuildingLvUpTime.Split('|');
			List<AwardUnit> itemAwardList;
			if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base)
			{
				itemAwardList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(comsumeValues[0]);

				// Unlock coordinates are read only when the string has two or more '|' parts;
				// otherwise mUnLockDate keeps its earlier value.
				if (unlockDate.Length > 1)
				{
					mUnLockDate = unlockDate[0].Split('#');
				}

				// The diamond price for skipping the wait comes from the build time, and the same
				// time is formatted for the time label.
				int needCDiamond = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetNeedDiamondByType(int.Parse(time[0]), eChangeDiamondType.eTYPY_Time);
				mLabelNeedDiamond.text = needCDiamond.ToString();
				mLabelTime.text = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetTimeStr(int.Parse(time[0]));

			}
			else
			{
				itemAwardList = LMMonoSignleton<ItemFactory>.GetInstance().CSVStringToAwardUnitList(comsumeValues[1]);

				if (unlockDate.Length > 1)
				{
					mUnLockDate = unlockDate[1].Split('#');
				}

				int needCDiamond = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetNeedDiamondByType(int.Parse(time[1]), eChangeDiamondType.eTYPY_Time);
				mLabelNeedDiamond.text = needCDiamond.ToString();
				mLabelTime.text = LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetTimeStr(int.Parse(time[1]));
			}

			Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (itemAwardList.Count > 0)
			{
				for (int i = 0; i < itemAwardList.Count; i++)
				{
					// Item 9 is compared with the actor's iron and item 10 with its source. The
					// needed amount turns red when the player has less. Example: need 500, own
					// 300, shortfall 200, red.
					if (itemAwardList[i].iId == 9)
					{
						mIconObj.SetActive(true);

						mNeedIcon = itemAwardList[i].iVal;
						mLabelNeedIcon.text = mNeedIcon.ToString();
						mAddIcon = mNeedIcon - actor.GetIron();
						if (mAddIcon > 0)
						{
							mLabelNeedIcon.color = new Color(1f, 0, 0);
						}
						else
						{
							mLabelNeedIcon.color = new Color(1f, 1f, 1f);
						}
					}
					else if (itemAwardList[i].iId == 10)
					{
						mSourceObj.SetActive(true);
						mNeedSource = itemAwardList[i].iVal;
						mLabelNeedSource.text = mNeedSource.ToString();
						mAddSource = mNeedSource - actor.GetSource();
						if (mAddSource > 0)
						{
							mLabelNeedSource.color = new Color(1f, 0, 0);
						}
						else
						{
							mLabelNeedSource.color = new Color(1f, 1f, 1f);
						}
					}
				}
			}

			//  判断是否有解锁建筑
			if (unlockDate.Length > 1 && mUnLockDate.Length > 0)
			{
				mGrid.onSetCell += HandleSetCell;
				int idct = mUnLockDate.Length / 2;
				mGrid.SetCount(idct);
				mUnclockObj.gameObject.SetActive(true);
			}
			else
			{
				mUnclockObj.gameObject.SetActive(false);
			}
			// The upgrade title names the next level, while the plain view below names the current
			// level.
			mLabelTitle.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.RESERVED_1455), LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID), nextBuildingItem.mBuildingLevel);
		}
		else
		{
			mSuoObj.SetActive(false);
			mSuoLabel.gameObject.SetActive(true);
			mSuoLabel.text = LMMonoSignleton<LocManager>.GetInstance().GetText(tankItem.mDesLocID);
			mLabelTitle.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.RESERVED_1454), LMMonoSignleton<LocManager>.GetInstance().GetText((enLanguage)tankItem.mNameLocID), buildingItem.mBuildingLevel);
		}



	}

	void HandleSetCell(LMBaseCellScript cell)
	{
		// Converts the cell's row and column to a flat index and reads the coordinate pair at
		// 2*index and 2*index+1.
		int index = cell.mRow * mGrid.mCacheCol + cell.mCol;
		WildEditMapItemScript item = cell.GetComponent<WildEditMapItemScript>();

		if (item != null)
		{
			Debug.Log(int.Parse(mUnLockDate[index * 2]));
			item.SetDisPlay(new TileMapCell(int.Parse(mUnLockDate[index * 2]), int.Parse(mUnLockDate[index * 2 + 1])));

		}
	}

	void HandleSetBuildingLevelCell(LMBaseCellScript cell)
	{
		// Flat index into mBuildinEnoughList; that entry's isEnough flag is passed on to the cell.
		int index = cell.mRow * mBuildLevelGrid.mCacheCol + cell.mCol;
		Debug.Log("index" + index);
		WildEditMapItemScript item = cell.GetComponent<WildEditMapItemScript>();

		if (item != null)
		{
			item.SetDisPlay(new TileMapCell(mBuildinEnoughList[index].blockId, 1), true, true, mBuildinEnoughList[index].isEnough);
		}
	}


	/// <summary>
	/// Shown buttons are added to mTopGrid. Hidden ones are moved back under mBuildEnoughObj, which
	/// takes them out of the grid's next Reposition.
	/// </summary>
	void SetBtnParent(GameObject obj, bool isShow)
	{
		obj.SetActive(isShow);
		if (isShow)
		{
			mTopGrid.AddChild(obj.transform);
		}
		else
		{
			obj.transform.SetParent(mBuildEnoughObj.transform);
		}
	}

	void ClearBtnParent()
	{
		SetBtnParent(mAttackObj.gameObject, false);
		SetBtnParent(mRangeObj.gameObject, false);
		SetBtnParent(mHpObj.gameObject, false);
		SetBtnParent(mAttactTypeObj.gameObject, false);
		SetBtnParent(mArmorObj.gameObject, false);
	}

	#region 建筑属性信息
	/// <summary>
	/// One flag per mInfoObj entry, true while that help panel is open.
	/// </summary>
	bool[] bShowInfo; //属性信息显示位置状态
					  /// <summary>
					  /// 状态切换
					  /// </summary>
					  /// <param name="mNoHideGameObj">不设置隐藏的物体</param>
	void setGameObjHideState(GameObject mNoHideGameObj)
	{
		// Hides every other help panel and toggles the chosen one. Example: calling it twice with
		// the attack type panel opens it and then closes it.
		for (int i = 0; i < mInfoObj.Length; ++i)
		{
			if (mInfoObj[i] != mNoHideGameObj)
			{
				mInfoObj[i].SetActive(false);
				bShowInfo[i] = false;
			}
			else
			{
				bShowInfo[i] = !bShowInfo[i];
				mInfoObj[i].SetActive(bShowInfo[i]);
			}
		}
	}

	/// <summary>
	/// 攻击类型信息显示
	/// </summary>
	public void SetAttactTypeInfoShow()
	{
		setGameObjHideState(mAttactTypeInfoObj);
	}

	/// <summary>
	/// 防御类型信息显示
	/// </summary>
	public void SetArmorInfoShow()
	{
		setGameObjHideState(mArmorInfoObj);
	}

	#endregion
	void Update()
	{

	}
	/// <summary>
	/// 升级按钮点击
	/// </summary>
	public void OnBtnUpgrade()
	{
		// Set before the event is raised, so a cost-not-enough reply opens the begin-upgrade
		// dialog.
		isClickUpgrade = true;
		LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_BEGIN, null);
		// The guide step advances only while the guide for the current map mode (commander or
		// base) is running.
		if ((TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleCommanderUpgrade) || TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base && LMMonoSignleton<GuideManager>.GetInstance().IsGuide(enGuide.GuideBattleDefenseUpgrade)))
		{
			LMMonoSignleton<WildEditMapScript>.GetInstance().DoBattleGuideStep(13);
		}
	}

	public void ReMoveGuide()
	{
		// The finished guide for the current map mode is removed; a guide still running is left in
		// place.
		if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base && LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleDefenseUpgrade))
		{
			LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleDefenseUpgrade, true);
		}
		else if (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Commander && LMMonoSignleton<GuideManager>.GetInstance().IsGuideFinish(enGuide.GuideBattleCommanderUpgrade))
		{
			LMMonoSignleton<GuideManager>.GetInstance().ReMoveGuide(enGuide.GuideBattleCommanderUpgrade, true);
		}
	}

	/// <summary>
	/// 购买升级消费
	/// </summary>
	/// <param name="iEventID"></param>
	/// <param name="args"></param>
	public void HandleBuyUpgradeCost(int iEventID, object args)
	{
		//	建筑消耗文字编码p id#t id#val
		string needCostResult = string.Empty; //objId#iType#iCount
		int needDiamond = 0;
		if (mAddIcon > 0)
		{
			// Builds a cost string of '#'-joined triples. Example: short 50 of item 9 and 20 of
			// item 10 gives "1#9#50#1#10#20", and the diamond cost is the sum of both conversions.
			needCostResult = needCostResult + "1#9#" + mAddIcon;
			needDiamond = needDiamond + LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetNeedDiamondByType(mAddIcon, eChangeDiamondType.eTYPY_Icon);
		}

		if (mAddSource > 0)
		{
			if (mAddIcon > 0)
			{
				needCostResult = needCostResult + "#1#10#" + mAddSource;
			}
			else
			{
				needCostResult = needCostResult + "1#10#" + mAddSource;
			}
			needDiamond = needDiamond + LMMonoSignleton<BuildingLvUpFactory>.GetInstance().GetNeedDiamondByType(mAddSource, eChangeDiamondType.eTYPY_Source);
		}
		MessageBoxData messageBoxData = new MessageBoxData();
		messageBoxData.mMessageBoxType = enMessageBoxType.enType_COST_CANCEL;
		messageBoxData.mMessageBoxShowType = enMessageBoxShowType.enType_Cost;
		messageBoxData.strCostXml = needCostResult;
		messageBoxData.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_TIP12);
		messageBoxData.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_GUIDE_01);
		messageBoxData.mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BUYTANKMESSAGE_OK);
		messageBoxData.mCost = needDiamond;
		// The same dialog is shown in both cases; only the callback differs.
		if (isClickUpgrade)
		{
			LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleUpgradeCost, enMessageGetMoreType.enType_Diamond);
		}
		else
		{
			LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(messageBoxData, HandleCompleteUpgradeCost, enMessageGetMoreType.enType_Diamond);
		}
	}

	public void HandleUpgradeCost(enClickType type)
	{
		if (type == enClickType.enType_YES)
		{
			Actor mParent = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (mParent != null)
			{
				ShopSystem mShopSystem = mParent.GetSubSystem<ShopSystem>();
				if (mShopSystem != null)
				{
					// Asks the server to spend diamonds on the missing materials and begin the
					// upgrade of mBlockID.
					mShopSystem.SendElementChangeItemRequest(mBlockID, enExchangeCommand.enExchange_DiamondToMaterial_BeginUpgradeItem);
				}
			}
		}
		// The dialog is closed whatever button was pressed.
		UIMessageBoxSgl.PopHidden();
	}

	public void HandleCompleteUpgradeCost(enClickType type)
	{
		if (type == enClickType.enType_YES)
		{
			Actor mParent = LMMonoSignleton<GameManager>.GetInstance().GetActor();
			if (mParent != null)
			{
				ShopSystem mShopSystem = mParent.GetSubSystem<ShopSystem>();
				if (mShopSystem != null)
				{
					//  实现元素	
					mShopSystem.SendElementChangeItemRequest(mBlockID, enExchangeCommand.enExchange_DiamondToMaterial_ImmediatelyUpgradeItem);
				}
			}
		}
		UIMessageBoxSgl.PopHidden();
	}

	/// <summary>
	/// 立即完成建筑升级
	/// </summary>
	public void OnBtnCompleteUpgrade()
	{
		// Makes a later cost-not-enough reply open the finish-now dialog.
		isClickUpgrade = false;
		LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_IMMEDIATE, null);
	}


	private void HandleClosePanelEvent(int iEventID, System.Object args)
	{
		OnBtnClose();
	}

	private void HandleBuyFinishEvent(int iEventID, System.Object args)
	{
		// A direct cast, so any args of another type throw InvalidCastException.
		EventArgs_Buy_ShopItem_Finish args2 = (EventArgs_Buy_ShopItem_Finish)args;
		// Only purchases whose gameRule matches the current map mode (9 in base mode, 10
		// otherwise) are handled. Command 1 raises the begin-upgrade event again and command 2 the
		// immediate-finish event.
		int gameRule = (TileMapEditorManager.m_MapMode == eMapMode.eBMD_Base) ? 9 : 10;
		if (args2.gameRule == gameRule)
		{
			if (args2.command == 1)
			{
				LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_BEGIN, null);
			}
			else if (args2.command == 2)
			{
				LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_EDIT_SEND_UPGRADE_IMMEDIATE, null);
			}
		}
	}


	public void OnBtnClose()
	{
		WildBuildInfoSgl.PopHidden();
	}

	void OnDestroy()
	{
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILDING_PANEL_CLOSE, new EventNotify(HandleClosePanelEvent));//关闭事件 
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_CMD_BUY_SHOPITEM_FINISH, new EventNotify(HandleBuyFinishEvent));//消费成功
		LMMonoSignleton<GlobalEventManager>.GetInstance().UnSubscribeEvent((int)GlobalEventDef.EVENT_BUILDING_COST_NOT_ENOUGH, new EventNotify(HandleBuyUpgradeCost));//消费

		// Handlers that SetLevel and SetInfo added to the grids are removed before the grid
		// references are dropped.
		mGrid.onSetCell -= HandleSetCell;
		mBuildLevelGrid.onSetCell -= HandleSetBuildingLevelCell;
		mGrid = null;
		mBuildLevelGrid = null;
		mLabelTitle = null; //坦克标题-new
		mLabelNeedIcon = null; //需要的钢铁
		mLabelNeedSource = null; //需要的能源
		mLabelNeedDiamond = null; //狼棒数量

		mIconObj = null; //icon
		mSourceObj = null; //能量  
		mAttackObj = null; //攻击力按钮
		mRangeObj = null; //范围按钮
		mSuoObj = null;
		mSuoLabel = null;
		mUnclockObj = null; //升级解锁物体，(new)
		mLabelSkill1Property = mLabelSkill2Property = mLabelSkill3Property = null; //属性1

		mLabelPropertyAdd1 = mLabelPropertyAdd2 = mLabelPropertyAdd3 = null;//属性加成

		mLabelTime = null;

		mIcon = null;
		mTexture = null;

		mGuideArrowObj = null;
		mLabelGuide = null;
	}
}
