/*
 * Shows the matchmaking wait screen. UIWaitVSSgl loads the WaitVS prefab once under UIRootCache,
 * registers with UIRootCacheManager and forwards each Open(waitTime, mapType) to the prefab's
 * UIWaitVS. The screen's visibility follows the singleton's enable, disable and destroy. UIWaitVS
 * fills the mode name and rule from the game entry matching mapType, starts a once-per-second
 * counter from the given seconds and shows the current tank's icon and attack and armor traits. On
 * cancel it stops the counter and sends the quit request that matches mapType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;

public class UIWaitVSSgl : LMMonoSignleton<UIWaitVSSgl>
{
    private GameObject mPrefaObj = null;        //预设
    private string mPrefabPath = "UI/WildClient/WaitVS";

    public void Open(int iWaitTime, int mapType)
    {
		GameObject rootObj = GameObject.Find("UIRootCache");

		if (rootObj != null)
		{
			// Only the first Open instantiates and pushes; later calls reuse the same instance and
			// only refresh its contents.
			if (null == mPrefaObj)
			{
				GameObject OBJ = (GameObject)Resources.Load(mPrefabPath);
				mPrefaObj = NGUITools.AddChild(rootObj, OBJ);

                UIRootCacheManager.DoPush(new Func(enFuncName.enFuncName_WaitVS, gameObject, UIPriority.Default), false, UIPriority.Default);
			}

            UIWaitVS nUIScript = mPrefaObj.GetComponent<UIWaitVS>();

            if (null != nUIScript)
            {
                nUIScript.Open(iWaitTime, mapType);
            }
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
    }

    
    void OnDestroy()
    {
        // Removing the prefab instance here means Hidden and PopHidden, which destroy the
        // singleton's GameObject, also remove the screen.
        if (null != mPrefaObj)
        {
            Destroy(mPrefaObj);
        }
        mPrefaObj = null;
    }

    /// <summary>
    /// 用pop的方式，捕获隐藏信号
    /// </summary>
    public static void PopHidden()
    {
        if (true == UIRootCacheManager.DoPop(enFuncName.enFuncName_WaitVS))
        {
            Hidden();
        }
    }

    /// <summary>
    /// 这个接口属于外界调用比较生硬直接的方式，bug不安全的方式
    /// 建议使用PopHidden
    /// </summary>
    public static void Hidden()
    {
        UIWaitVSSgl ui = GetInstanceWithoutCreate();
        if (null != ui)
        {
            Destroy(ui.gameObject);
        }
    }

    /// <summary>
    /// Mirrors the singleton's active state onto the prefab instance, so disabling the singleton
    /// hides the screen without destroying it.
    /// </summary>
    void OnEnable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(true);
        }
    }

    void OnDisable()
    {
        if (null != mPrefaObj)
        {
            mPrefaObj.gameObject.SetActive(false);
        }
    }
}


public class UIWaitVS : MonoBehaviour
{
    #region UI区
    public UILabel mLabelMode;             //游戏模式
    public UILabel mLabelRule;             //游戏规则
    public UILabel mLabelTime;             //游戏时间
    public UILabel mLabelEstimated;        //预计等待时间

    /// <summary>
    /// UpdateTime increments it each second, starting from the value passed to SetDisplay.
    /// </summary>
    private int mLeftSeconds;              //剩余时间，当前已经等了多久
    /// <summary>
    /// -1 until Open sets it; it selects both the game entry shown and the quit message sent on
    /// cancel.
    /// </summary>
    private int mMapType = -1;

    public GameObject mResult33dRoleRoot;            //结果界面3D坦克根节点

    public UILabel mLabelAttactTypeInfo;        //攻击特性信息
    public UILabel mLabelArmorInfo;             //防护特性信息

    public UILabel mLabelAttactTypeTitle;        //攻击特性信息
    public UILabel mLabelArmorTitle;             //防护特性信息

    public UISprite mSpriteAttactType;          //攻击类型icon
    public UISprite mSpriteArmor;               //装甲类型icon

    public UITextureInfo mSpriteIcon;           //坦克图标
    #endregion

    void OnDestroy()
    {
        CancelInvoke();
        mLabelTime = null;
        mLabelEstimated = null;
        mLabelMode = null;
        mLabelRule = null;

        mResult33dRoleRoot = null;
        mLabelAttactTypeInfo = null;
        mLabelArmorInfo = null;
        mLabelAttactTypeTitle = null;
        mLabelArmorTitle = null;
        mSpriteAttactType = null;
        mSpriteArmor = null;
        mSpriteIcon = null;
    }

    /// <summary>
    /// 获取时间的显示，按照秒单独显示
    /// </summary>
    string GetTimeStr(int iSeconds)
    {
        string strTimeStr=null;
        int mintues = 0;
        int seconds = 0;

        // Formats mLeftSeconds as minutes and seconds, padding seconds to two digits, e.g. 75
        // gives 1:15, 65 gives 1:05 and 0 gives 0:00.
        if (mLeftSeconds > 0)
        {
            mintues = mLeftSeconds / 60;
            seconds = mLeftSeconds - mintues * 60;

            if (seconds >= 10)
            {
                strTimeStr = mintues + ":" + seconds;
            }
            else
            {
                strTimeStr = mintues + ":0" + seconds;
            }
        }
        else
        {
            seconds = mLeftSeconds;
            if (seconds >= 10)
            {
                strTimeStr = "0:" + seconds;
            }
            else
            {
                strTimeStr = "0:0" + seconds;
            }
        }
        
        return strTimeStr;
    }

    public void Open(int iWaitTime, int mapType)
    {
        mMapType = mapType;
        SetDisplay(iWaitTime);
    }

    /// <summary>
    /// Public and callable on its own, but Open sets mMapType first, and the entry lookup below
    /// depends on it.
    /// </summary>
    public void SetDisplay(int iWaitTime = 30)
    {
        //根据数据获取模式描述信息
        List<GameEntryItem> list = LMMonoSignleton<PlayerFactory>.GetInstance().GetGameEntryItemList();
        // Uses the first entry whose mModeID equals mMapType; with no match the mode and rule
        // labels keep their previous text.
        for (int i = 0; i < list.Count; i++)
        {
            GameEntryItem item = list[i];
            if (item.mModeID == mMapType)
            {
                mLabelMode.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mModeNameID);
                mLabelRule.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mModeDesID);
                break;
            }
        }

        //预计等待时间
        mLeftSeconds = iWaitTime;
        mLabelTime.text = GetTimeStr(mLeftSeconds);
        mLabelEstimated.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_WAIT_TIME_DES));

        gameObject.SetActive(true);

        // Cancelling first keeps a reopened screen from running two timers, which would advance
        // the counter twice per second; the first tick is scheduled with zero delay, then repeats
        // every second.
        CancelInvoke();
        InvokeRepeating("UpdateTime", 0, 1);



        //设置特性
        Actor pActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();

        // A missing actor, tank system, tank or skin leaves the related icon and labels unchanged.
        if (pActor != null)
        {
            TankSystem tsm = pActor.GetSubSystem<TankSystem>();
            if (tsm != null)
            {
                TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tsm.GetCurrentTankID());
                // The icon comes from the tank's default skin rather than any other skin.
                TankSkinItem titem = (null != item) ? LMMonoSignleton<TankFactory>.GetInstance().GetTankSkinItemByID(item.mTankDefaultSkinID) : null;

                if (null != titem)
                {
                    mSpriteIcon.SetDisplay(titem.mUIArtName, true);
                }

                if (item != null)
                {
                    //攻防特性，格式：1#2  前者是攻击特性，后者是防护特性
                    string[] ADType = item.mADType.Split('#');

                    // The first field is the attack trait id and the optional second is the armor
                    // id. For example "3#7" looks up 3 and 7, while "3" sets only the attack
                    // trait; int.Parse throws on a non-numeric field.
                    if (ADType.Length > 0)
                    {
                        int attactId = int.Parse(ADType[0]);

                        //获取攻击特性的配置
                        AttackDefensiveDescriptionTableItem attItem = LMMonoSignleton<TankFactory>.GetInstance().GetAttackDefensiveByADID(attactId);
                        if (null != attItem)
                        {
                            mLabelAttactTypeInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(attItem.mDesLocID);
                            mLabelAttactTypeTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(attItem.mNameLocID);
                            mSpriteAttactType.spriteName = attItem.mADIcon;
                        }

                        if (ADType.Length > 1)
                        {
                            int armorId = int.Parse(ADType[1]);
                            //获取防护特性的配置
                            AttackDefensiveDescriptionTableItem armorItem = LMMonoSignleton<TankFactory>.GetInstance().GetAttackDefensiveByADID(armorId);
                            if (null != armorItem)
                            {
                                mLabelArmorInfo.text = LMMonoSignleton<LocManager>.GetInstance().GetText(armorItem.mDesLocID);
                                mLabelArmorTitle.text = LMMonoSignleton<LocManager>.GetInstance().GetText(armorItem.mNameLocID);
                                mSpriteArmor.spriteName = armorItem.mADIcon;
                            }
                        }
                    }
                    

                    
                }
            }
        }
    }

    /// <summary>
    /// Runs once per second through InvokeRepeating; CancelInvoke in OnDestroy and OnCancelEvent
    /// stops it.
    /// </summary>
    void UpdateTime()
    {
        mLeftSeconds++;

        mLabelTime.text = GetTimeStr(mLeftSeconds);
    }

    public void OnCancelEvent()
    {
        // Stopping the counter first means it no longer ticks once the player cancels, whichever
        // message is sent.
        CancelInvoke();

        // The misc and one-versus-one rules each send their own quit-queue command; any other rule
        // value, including -1, falls back to CMD_QUIT_TEAMQUEUE.
        if (mMapType == (int)GSProto.RoomGameRule.enRoomGameRule_Misc)
        {
            GSProto.CSMessage msg = new GSProto.CSMessage();

            msg.iCmd = (int)GSProto.GAMECMD.CMD_MISC_QUIT_QUEUE;
            PBNetworkWrapper.SendData(msg);
        }
        else if (mMapType == (int)GSProto.RoomGameRule.enRoomGameRule_OnePKOne)
        {
            GSProto.CSMessage msg = new GSProto.CSMessage();

            msg.iCmd = (int)GSProto.GAMECMD.CMD_ONEPKONE_QUITQUEUE;

            PBNetworkWrapper.SendData(msg);
        }
        else if (mMapType == (int)GSProto.RoomGameRule.enRoomGameRule_Team)
        {
            // Team mode sends two messages in order, leaving the team queue and then the room. It
            // reuses one message object, setting iCmd and quitRoom afresh before each send.
            GSProto.CSMessage msg = new GSProto.CSMessage();

            msg.iCmd = (int)GSProto.GAMECMD.CMD_QUIT_TEAMQUEUE;
            msg.quitRoom = new GSProto.CMD_QUIT_ROOM_CS();

            PBNetworkWrapper.SendData(msg);

            msg.iCmd = (int)GSProto.GAMECMD.CMD_QUIT_ROOM;
            msg.quitRoom = new GSProto.CMD_QUIT_ROOM_CS();

            PBNetworkWrapper.SendData(msg);
        }
        else
        {
            GSProto.CSMessage msg = new GSProto.CSMessage();

            msg.iCmd = (int)GSProto.GAMECMD.CMD_QUIT_TEAMQUEUE;

            PBNetworkWrapper.SendData(msg);
        }
    }
}
