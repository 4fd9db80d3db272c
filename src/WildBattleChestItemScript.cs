/*
 * Drives one chest slot on the home page. SetDisplay fills the slot from a ChestItem and the
 * player's medal count: it picks the background, highlight effect, and progress bar or countdown,
 * and it precomputes the diamond cost. For an empty slot, a one-second repeating
 * BattleChestCountDown ticks mLeftSec down and, at zero, asks the server for fresh assets. A click
 * reads mLeftSec and the chest id to choose between a dialog and a direct purchase. The dialog's
 * answer returns to HandleOpenChestClick, which checks diamonds against mNeedDiamond before
 * sending the buy request.
 */
using System;
using UnityEngine;
using GSProto;
using FenbeNex;

public class WildBattleChestItemScript : MonoBehaviour
{
    public UITextureInfo mChestTexture;
    public UILabel mLabelChestTime;
	public GameObject mLabelChestTimeObj;
	public GameObject mOpenObj;
  
    public GameObject mTimeObj;

    public GameObject mUnLockObj;
    public UILabel mLabelUnLockTime;

    public GameObject mNoChestObj;

    public UILabel mLabelCost;

    public UISprite mBattleChestBg;

    public Animator mAnimatorHighLight;
    public GameObject mHighLightObj;

    /// <summary>
    /// Effect prefab name chosen from the item quality in SetDisplay. It is only overwritten for
    /// qualities 1 to 4, so any other quality reuses the name from the previous call or the
    /// inspector value.
    /// </summary>
    public string ChestEffectName = string.Empty;

    /// <summary>
    /// Rotation tween on the chest texture. It is fetched lazily on the first SetDisplay, then
    /// rewound and disabled on every call.
    /// </summary>
    private TweenRotation ChestEffect;
    /// <summary>
    /// Effect instance spawned under this slot when enough medals are held. SetDisplay destroys it
    /// before building a new one, so repeated calls do not stack effects.
    /// </summary>
    private GameObject ChestEffectObj;

    /// <summary>
    /// Diamonds needed to cover the missing medals, rounded up and never below zero. It is computed
    /// in SetDisplay, shown as the cost in the dialog and checked in HandleOpenChestClick.
    /// </summary>
    private int mNeedDiamond;

    /// <summary>
    /// Seconds left on the chest, and click handling reads its sign. Negative means not yet
    /// unlocking, zero means ready to open, and positive means counting down.
    /// </summary>
    private int mLeftSec;
    private ChestItem mChestItem;

    /// <summary>
    /// Slot index sent back with the buy request.
    /// </summary>
    private int mIndex;

    public UILabel mWinpointNum;

    public UILabel mBoxItemValue;

    private GameObject mGuideArrowObj;


    public  GameObject mBoxRedObj;

    public UIProgressBar mBoxItemProgress;

    // Use this for initialization
    void Start()
    {
        // Paired with the unsubscribe in OnDestroy, so the handler is removed when the slot goes
        // away.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
    }

    /// <summary>
    /// Re-formats the unlock-time label with the same rule as OnOpenChestClick. At 3600 seconds or
    /// more it uses the hour text via GetHourBySecond; below that it passes the raw seconds, so
    /// 1800 is formatted as 1800. It does nothing until SetDisplay has stored a chest.
    /// </summary>
    protected void OnLanguageConfigChange(int iEventID, System.Object args)
    {
        if (mChestItem != null)
        {
            if (mChestItem.iTimeToOpen >= 3600)
            {
                mLabelUnLockTime.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHEST_HOUR), LMMonoSignleton<GameTool>.GetInstance().GetHourBySecond(mChestItem.iTimeToOpen));
            }
            else
            {
                mLabelUnLockTime.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_ONBATTLE_TIME), mChestItem.iTimeToOpen);
            }
        }
    }

    /// <summary>
    /// True only while the countdown is running; zero and negative values both read as not
    /// unlocking.
    /// </summary>
    public bool bIsUnLocking()
    {
        if(mLeftSec >0)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Resets the slot and rebuilds it from chestItem, keeping iIndex for the later buy request. A
    /// null chestItem leaves every part hidden and keeps the previous mChestItem, mIndex and
    /// mLeftSec.
    /// </summary>
    public void SetDisplay(ChestItem chestItem , int iIndex)
    {
        if (chestItem == null)
        {
             Debug.Log(string.Empty);
        }

        // Hide every state first, so that only the branch below decides what is visible.
        mChestTexture.gameObject.SetActive(false);
        mOpenObj.SetActive(false);
        mTimeObj.SetActive(false);
        mUnLockObj.SetActive(false);
        mNoChestObj.SetActive(false);
        mLabelCost.gameObject.SetActive(false);

        // Stops a countdown left over from a previous chest before a new one may start.
        this.CancelInvoke();

        if(ChestEffect == null)
        {
            ChestEffect = mChestTexture.GetComponent<TweenRotation>();
        }
        if (ChestEffect != null)
        {
            ChestEffect.ResetToBeginning();
            ChestEffect.enabled = false;
        }

        if (ChestEffectObj != null)
        {
            GameObject.Destroy(ChestEffectObj);
        }
          
        //开启了 首先肯定会有宝箱
        if (chestItem != null)
        {
            mIndex = iIndex;
            mChestItem = chestItem;

            FenbeNex.ShopItem shopPro;
            // A negative chest id marks an empty slot, whose icon comes from the fixed shop item
            // 157 instead.
            if (mChestItem.iChestId >= 0)
            {
                shopPro = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mChestItem.iChestId);
            }
            else
            {
                shopPro = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(157);
            }
           

            if (shopPro != null)
            {
                ItemItem item = LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopPro.mItemID);
                if (item != null)
                {
                    mChestTexture.SetDisplay(item.mSmallArtID, true);
                }
            }
            mChestTexture.gameObject.SetActive(true);

            // 剩余购买时间
            mLeftSec = mChestItem.iChestLeftSec;

            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                PlayInfoData playInfoData = actor.GetPlayInfoData();
                if (playInfoData != null)
                {
                  
                    // A negative medal requirement skips all the display branches below; the
                    // diamond cost is still computed.
                    if (mChestItem.iMedalToOpen >= 0)
                    {
						if (mChestItem.iChestId >= 0)
						{
							// Enough medals: show the red marker, the highlighted background and
							// an effect coloured by quality.
							if (playInfoData.mMedalCount >= mChestItem.iMedalToOpen)
							{
                                // Shows the target after a slash, so 30 medals gives "/30". Both
                                // branches write the same text.
                                mBoxItemValue.text = "/" + mChestItem.iMedalToOpen.ToString();

                                mBoxRedObj.SetActive(true);

                                mBattleChestBg.spriteName = "home_chest_bg2";

                                //特效
                                switch (LMMonoSignleton<ItemFactory>.GetInstance().GetItem(shopPro.mItemID).mQuility)
                                {
                                    case 1:
                                        ChestEffectName = "baoxiang_green";
                                        break;
                                    case 2:
                                        ChestEffectName = "baoxiang_blue";
                                        break;
                                    case 3:
                                        ChestEffectName = "baoxiang_purple";
                                        break;
                                    case 4:
                                        ChestEffectName = "baoxiang_yellow";
                                        break;
                                }

                                // A missing effect asset leaves nothing attached to the slot.
                                GameObject effect = (GameObject)AssetBundleMgr.GetAssetObject(enResType.enResType_Effect, ChestEffectName);
                                if (effect != null)
                                {
                                   ChestEffectObj = NGUITools.AddChild(this.gameObject, effect);
                                }
							}
							else
							{
                                mBoxItemValue.text = "/" + mChestItem.iMedalToOpen.ToString();
                                mBoxRedObj.SetActive(false);
                                mBattleChestBg.spriteName = "home_chest_bg";
							}
                            mChestTexture.mTexture.color = new Color(1f, 1f, 1f);
                            mChestTexture.mTexture.alpha = 1f;

                            mLabelChestTimeObj.SetActive(false);

                            mBoxItemProgress.gameObject.SetActive(true);
                            
                        }
						else
						{
                            // Empty slot: the icon is greyed, and a countdown replaces the
                            // progress bar.
                            mBattleChestBg.spriteName = "home_chest_bg_empty";
                            mChestTexture.mTexture.color = new Color(0.8f, 0.8f, 0.8f);
                            mChestTexture.mTexture.alpha = 0.8f;

                            //空箱子 显示剩余时间
							if (mChestItem.iChestLeftSec >= 0)
					        {
                                // Delay 0 makes the first tick run without waiting, so the value
                                // written here is soon replaced by one second less (10, then 9).
                                mLabelChestTime.text = LMMonoSignleton<GameTool>.GetInstance().GetFreeChestDscTimeBySecond(chestItem.iChestLeftSec);
                                InvokeRepeating("BattleChestCountDown", 0 , 1f);
                                mLabelChestTimeObj.SetActive(true);
					        }
                            mBoxRedObj.SetActive(false);
                            mBoxItemProgress.gameObject.SetActive(false);
						}
                    }
					// 用于提示计算宝石所用Int转换逻辑
					int tmp = (chestItem.iMedalToOpen - playInfoData.mMedalCount) / int.Parse( LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue( enGlobal.KEY_DIAMOND_MEDAL ) );
					// Together with the line above, this is a ceiling division of the missing
					// medals by the medals-per-diamond global, which must parse to a nonzero
					// integer. Example: needing 25 with 10 held at 4 per diamond gives 15 / 4 = 3
					// with remainder 3 > 0, so 4 diamonds. A surplus gives a zero or negative
					// result (-5 / 4 = -1, and the remainder -1 is not above 0), which the line
					// below clamps to 0.
					if ( (chestItem.iMedalToOpen - playInfoData.mMedalCount) % int.Parse( LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalValue( enGlobal.KEY_DIAMOND_MEDAL ) ) > 0 )
					{
						tmp++;
					}
					mNeedDiamond = tmp > 0 ? tmp : 0;
                }
            }
        }
     }

    /// <summary>
    /// Ticks once a second from InvokeRepeating. On reaching zero it requests fresh assets through
    /// TankSystem and stops repeating; the label is not rewritten for zero, so it keeps the last
    /// positive value.
    /// </summary>
    public void BattleChestCountDown()//战场宝箱的读秒
    {
        mLeftSec--;
        if (mLeftSec <= 0)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if (actor != null)
            {
                TankSystem subSys = actor.GetSubSystem<TankSystem>();
                if (subSys != null)
                {
                    subSys.SendQueryAssetsRequest();
                }
            }
            this.CancelInvoke();
        }
        else if (mLeftSec > 0)
        {
            mLabelChestTime.text = LMMonoSignleton<GameTool>.GetInstance().GetFreeChestDscTimeBySecond(mLeftSec);
        }
    }

    /// <summary>
    /// Chooses what a click does from mLeftSec. A ready chest (0) is bought at once; a running
    /// countdown or an idle chest opens a dialog whose cost is mNeedDiamond.
    /// </summary>
    public void OnOpenChestClick()
    {
        if (mChestItem == null)
        {
            return;
        }

		// 关闭跳钻石提示界面
        if (LMMonoSignleton<UICommonGoldAnimationSgl>.GetInstance().GetPrefaObj() != null)
        {
            UICommonGoldAnimationSgl.Hidden();
        }
		
	    string messageDesc = string.Empty;
        string btnDescRight = string.Empty;

        string MessageContentAppendStr = string.Empty;

        enMessageBoxType messageBoxType = enMessageBoxType.enType_COST_CANCEL; 

        // Looked up without the 157 fallback; it is only read in the branch for non-negative ids.
        FenbeNex.ShopItem shopItem = LMMonoSignleton<ShopFactory>.GetInstance().GetShopItem(mChestItem.iChestId);

        // (2)时间不足
        if (mLeftSec < 0)
        {
            // 现在有宝箱正在解锁
            if (LMMonoSignleton<HomePageScript>.GetInstance().IsChestUnLocking())
            {
                // Another slot is already unlocking, so only the pay-to-open choice is offered.
                messageDesc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_CONTENT3);
                btnDescRight = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES2);
                messageBoxType = enMessageBoxType.enType_COST_CANCEL;
            }
            else
            {
                // 剩余时间计算
                if (mChestItem.iTimeToOpen >= 3600)
                {
                    MessageContentAppendStr = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CHEST_HOUR), LMMonoSignleton<GameTool>.GetInstance().GetHourBySecond(mChestItem.iTimeToOpen));
                }
                else
                {
                    MessageContentAppendStr = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_FUNC_ONBATTLE_TIME), mChestItem.iTimeToOpen); 
                }
            
                // The formatted time is inserted into the content text, and the dialog becomes
                // OK/cancel instead of a cost dialog.
                messageDesc = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_CONTENT1),  MessageContentAppendStr);
                btnDescRight = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES1);
                messageBoxType = enMessageBoxType.enType_OK_CANCEL;
            }
        }
        else
        {
            // (1)宝箱已经解锁开启
            if (mLeftSec == 0)
            {
                // This returns before the negative-id check below, so a zero countdown goes
                // straight to the purchase path whatever the chest id.
                this.HandleOpenChestClick(enClickType.enType_YES);
                return;
            }
            else if (mLeftSec > 0)
            {
                messageDesc = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_CONTENT2); 
                 btnDescRight = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_BATTLE_CHEST_CLICK_RIGHTBTN_DES2);
                messageBoxType = enMessageBoxType.enType_COST_CANCEL;
                // 宝箱没有开启--- 显示 -- 钻石数量
            }
        }

        // Empty slots ignore the texts chosen above and offer a jump to the chest shop, answered
        // by OnGetMoreBoxClick.
        if (mChestItem.iChestId < 0)
        {

            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(new MessageBoxData()
            {
                mContent = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME7)),
                mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                mMessageBoxType = enMessageBoxType.enType_YES_NO,
                mRightBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_CONFIRM),
                mShowClose = false,
                mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNE_NAME8),
            }, OnGetMoreBoxClick, enMessageGetMoreType.enType_Chest);
        }
        else
        {
            // The answer comes back to HandleOpenChestClick; mstrTime and mTimeToOpen hand the raw
            // seconds to the dialog.
            LMMonoSignleton<UIMessageBoxSgl_New>.GetInstance().Open(new MessageBoxData()
            {
                mContent = messageDesc,
                mLeftBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_CANCEL),
                mMessageBoxType = messageBoxType,
                mRightBtnDes = btnDescRight,
                mShowClose = true,
                mCost = mNeedDiamond,
                mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_NOTICE),
                mShopId = shopItem.mID,
                mstrTime = mLeftSec,
                mTimeToOpen = mChestItem.iTimeToOpen
            }, HandleOpenChestClick);
        }
    }

    /// <summary>
    /// Yes raises the main-tab change event aimed at the chest shop; any other answer just closes
    /// the dialog.
    /// </summary>
    public void OnGetMoreBoxClick(enClickType type)
    {
        if(type == enClickType.enType_YES)
        {
            EventArgs_MainTap_ChangeEnType args = new EventArgs_MainTap_ChangeEnType();
            args.enShopType = enMessageGetMoreType.enType_Chest;
            LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAINTAP_CHANGE, args);
        }
        else
        {
            UIMessageBoxSgl.PopHidden();
        }
    }

    /// <summary>
    /// Closes the dialog, then on yes compares the actor's diamonds with mNeedDiamond. If short, it
    /// opens the get-diamonds prompt; otherwise it sends the buy request with the chest id and slot
    /// index. mNeedDiamond is 0 when medals suffice, so any non-negative balance passes.
    /// </summary>
    private void HandleOpenChestClick(enClickType type)
    {
        UIMessageBoxSgl_New.PopHidden();
        if(type == enClickType.enType_YES)
        {
            Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
            if(actor != null)
            {
                if(actor.GetDiamond() < mNeedDiamond)
                {
                    LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(enMessageGetMoreType.enType_Diamond);
					return;
                }
                else
                {
                    ShopSystem subSys = actor.GetSubSystem<ShopSystem>();
                    if (subSys != null)
                    {
                        subSys.SendBuyShopItemRequest(mChestItem.iChestId, mIndex);
                    }
                }
            }
        }
       
    }

    void HandleTopUpClick(enClickType type)
    {
        UIMessageBoxSgl.PopHidden();
        if (type == enClickType.enType_YES)
        {
        }
    }

    void OnDestroy()
    {
        if(LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() !=null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_LANGUAGE_CONFIG_CHANGE, OnLanguageConfigChange);
        }
        // Stops a running countdown so BattleChestCountDown no longer fires after the slot is
        // gone.
        this.CancelInvoke();
        mChestItem = null;
        mChestTexture = null;
        mLabelChestTime = null;
        mOpenObj = null;
        mTimeObj = null;
        mUnLockObj = null;
        mLabelUnLockTime = null;
        mNoChestObj = null;
        mBattleChestBg = null;
        mHighLightObj = null;
        mAnimatorHighLight = null;
        ChestEffect = null;
        ChestEffectObj = null;

        mBoxItemProgress = null;
        mBoxItemValue = null;
        mBoxRedObj = null;
        mLabelChestTimeObj = null;
		mWinpointNum = null;
    }
}
