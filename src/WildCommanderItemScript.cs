/*
 * Bottom-bar commander card in battle. It shows a tank or skill card with its energy cost, masks
 * it while energy is short or a cooldown runs, and lets the player drag or click it to deploy.
 * SetDisPlay fills the card from the tank table and claims a slot index. The drag handlers publish
 * start, drag and end events carrying the card id, slot and type, and record the chosen slot on
 * the shared CommanderSystem. Update polls that system's energy every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using FenbeNex;

/// <summary>
/// 指挥官底部卡片
/// </summary>
public class WildCommanderItemScript : LMBaseCellScript
{
    public UILabel mLabelNum;
    public UITextureInfo mTextureIcon;
    public UITextureInfo mTextureBg;
    public UISprite mMask;
    public GameObject mTankObj;

    private int m_BlockID;
    /// <summary>
    /// Energy cost, copied from the tank item's mEnergyPoint.
    /// </summary>
    private int m_Num;

    private Type_CommanderItem mType = Type_CommanderItem.Type_Null;

    //0、1控制位
    private int mIndex = -1;

    private float mCDTime;
    private float iCDProgress;
    private bool isCDTime;

    private CommanderSystem commanderSys;
    private float mCurNum;
    private bool m_bUseUp;
    private bool m_bCDTime;

    /// <summary>
    /// False while the card is masked. The first unmasked frame restores colours, plays the pop
    /// tween and sets it back to true, so this happens once.
    /// </summary>
    private bool isCDOver = true;

    /// <summary>
    /// Local y at drag start; the lift is measured from here.
    /// </summary>
    private float mDragStartH;
    /// <summary>
    /// Half the icon texture height; lifting the card this far shrinks it to zero.
    /// </summary>
    private float mItemH;

    /// <summary>
    /// While false, SetDisPlay ignores non-null assignments. A drag end, a click, or a failed
    /// deploy on the chosen slot sets it true again.
    /// </summary>
    private bool isIndexNull = true;

    void Awake()
    {
        Actor actor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (actor != null)
        {
            commanderSys = actor.GetSubSystem<CommanderSystem>();
        }

        mItemH = mTextureIcon.mTexture.height/2;
    }

    void Update()
    {
        // Cooldown mode runs on elapsed time; otherwise the mask follows the energy.
        if (isCDTime)
        {
            if (iCDProgress < mCDTime)
            {
                isCDOver = false;
                mMask.gameObject.SetActive(true);
                iCDProgress += Time.deltaTime;
                // The mask drains over the cooldown; for example, 0.5 s into a 2 s cooldown leaves
                // a fill of 0.75.
                mMask.fillAmount = 1 - iCDProgress / mCDTime;

                if (mType != Type_CommanderItem.Type_Null)
                {
                    mTextureIcon.mTexture.color = new Color(0, 0, 0);
                    mTextureBg.mTexture.color = new Color(0, 0, 0);
                }

            }
            else
            {
                // Resets the timer so the next SetCDTime starts from zero.
                iCDProgress = 0;
                isCDTime = false;
                mMask.gameObject.SetActive(false);

                if (mType != Type_CommanderItem.Type_Null && !isCDOver)
                {
                    mTextureIcon.mTexture.color = new Color(1, 1, 1);
                    mTextureBg.mTexture.color = new Color(1, 1, 1);
                    StartScaleTween();

                    isCDOver = true;
                }
            }
        }
        else
        {
            mCurNum = commanderSys.curEnergy;
            if (mCurNum < m_Num)
            {
                isCDOver = false;
                mMask.gameObject.SetActive(true);
                // The mask covers 1 minus changeEnergy over the card's cost, so it empties as
                // changeEnergy reaches the cost.
                float fillAmount = 1 - commanderSys.changeEnergy / m_Num;
                mMask.fillAmount = fillAmount;

                if (mType != Type_CommanderItem.Type_Null)
                {
                    mTextureIcon.mTexture.color = new Color(0, 0, 0);
                    mTextureBg.mTexture.color = new Color(0, 0, 0);
                }

            }
            else
            {
                mMask.fillAmount = 1;
                mMask.gameObject.SetActive(false);

                if (mType != Type_CommanderItem.Type_Null && !isCDOver)
                {
                    mTextureIcon.mTexture.color = new Color(1, 1, 1);
                    mTextureBg.mTexture.color = new Color(1, 1, 1);
                    StartScaleTween();

                    isCDOver = true;
                }
            }
        }
    }

    /// <summary>
    /// Refuses a non-null type while the card still holds a shown one. Then it removes its current
    /// slot from commanderSys.index, and refuses a non-null type if it had a slot that was not
    /// listed. Type_Null passes both checks and takes the tank branch.
    /// </summary>
    public void SetDisPlay(int tankID, Type_CommanderItem type, int index = -1)
    {
        if(!isIndexNull && type != Type_CommanderItem.Type_Null)
        {
            return;
        }

        bool isZero = false;
        for(int i = 0; i < commanderSys.index.Count; i++)
        {
            if(commanderSys.index[i] == mIndex)
            {
                isZero = true;
                commanderSys.index.Remove(commanderSys.index[i]);
            }
        }

        if (!isZero && mIndex != -1 && type != Type_CommanderItem.Type_Null)
        {
            return;
        }

        mType = type;
        mIndex = index;
        // Any reassignment clears the shared chosen slot.
        commanderSys.chooseIndex = -1;
        if (type == Type_CommanderItem.Type_Tank || type == Type_CommanderItem.Type_Null)
        {
            FenbeNex.TankItem item = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(tankID);
            if (item != null)
            {
                mTextureIcon.SetDisplay(item.mUIArtName, true);
                mLabelNum.text = item.mEnergyPoint.ToString();
                m_Num = item.mEnergyPoint;
                // An mNPCType of 0 gets the tank frame and a type icon. Any other value gets the
                // skill frame, and a Type_Tank request becomes Type_Skill.
                if (item.mNPCType == 0)
                {
                    mTextureBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)item.mQuilty, CardTag_Type.CardTag_Type_Tank), true);
                    mTextureBg.mTexture.border = new Vector4(12.8f, 13f, 12.8f, 13f);
                }
                else
                {
                    if (type == Type_CommanderItem.Type_Tank)
                    {
                        mType = Type_CommanderItem.Type_Skill;
                    }
                    mTextureBg.SetDisplay(LMMonoSignleton<GameTool>.GetInstance().GetCardQualityIcon((WildRoleDetailScript.enTypeHeroCardQuality)item.mQuilty, CardTag_Type.CardTag_Type_Skill), true);
                    mTextureBg.mTexture.border = new Vector4(67f, 30f, 67f, 30f);
                }

                GameObject attribute = mTextureBg.transform.Find("Attribute").gameObject;

                if (item.mNPCType == 0)
                {
                    if (attribute != null)
                    {
                        attribute.SetActive(true);
                        UISprite mTypeSplite = attribute.transform.Find("AttributeIcon").GetComponent<UISprite>();
                        string spriteName = LMMonoSignleton<TankFactory>.GetInstance().GetADTypeSmallSpriteName(tankID);
                        mTypeSplite.spriteName = spriteName;
                    }
                }
                else
                {
                    if (attribute != null)
                    {
                        attribute.SetActive(false);
                    }
                }
            }

            // The slide-in plays only when the card already held an item and the new type is not
            // null.
            if (m_BlockID != 0 && mType != Type_CommanderItem.Type_Null)
            {
                TweenScale scale = mTankObj.gameObject.GetComponent<TweenScale>();
                if (scale != null)
                {
                    scale.from = new Vector3(0.8f, 0.8f, 0.8f);
                    scale.to = Vector3.one;
                    scale.duration = 0.15f;
                    scale.ResetToBeginning();
                    scale.PlayForward();
                }

                TweenPosition pos = mTankObj.gameObject.GetComponent<TweenPosition>();
                if (pos != null)
                {
                    // Starts 117 per slot plus 5 to the left; for example, slot 1 starts at x = -5
                    // - 2*117 = -239.
                    float x = -5 - (mIndex + 1) * 117;
                    pos.from = new Vector3(x, -34, 0);
                    pos.to = Vector3.zero;
                    pos.duration = 0.15f;
                    pos.ResetToBeginning();
                    pos.PlayForward();
                }
            }
        }

        // Recorded even when the tank lookup found nothing.
        isIndexNull = false;
        m_BlockID = tankID;
    }

    /// <summary>
    /// In the commander guide battle, step 12 allows only slot 0 and step 14 only slot 1. Other
    /// cards are marked used up, so OnDrag and OnDragEnd ignore them.
    /// </summary>
    void OnDragStart()
    {
        if (LMMonoSignleton<LoginManager>.GetInstance().mIsGuideBattle && LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_Commander)
        {
            if (LMMonoSignleton<UIBattle>.GetInstance().mGuideStep == 12)
            {
                if (mIndex != 0)
                {
                    m_bUseUp = true;
                    return;
                }
            }
            else if (LMMonoSignleton<UIBattle>.GetInstance().mGuideStep == 14)
            {
                if (mIndex != 1)
                {
                    m_bUseUp = true;
                    return;
                }
            }
        }

        mCurNum = commanderSys.curEnergy;
        // Cooldown is checked before energy, so a card on cooldown shows only the cooldown tip.
        if (isCDTime)
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD5), null, 3, TipsType.Warn);
            m_bUseUp = true;
            return;
        }
        if (mCurNum < m_Num)
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_LEVELUP_WORD4), null, 3, TipsType.Warn);
            m_bUseUp = true;
            return;
        }

        m_bUseUp = false;
        // OnDrag measures the lift from this height.
        mDragStartH = mTankObj.transform.localPosition.y;
        EventArgs_CommanderDrag args = new EventArgs_CommanderDrag();
        args.itemId = m_BlockID;
        args.iIndex = mIndex;
        args.state = eMapEditDragState.eMEDS_Start;
        args.type = mType;
        args.position = UICamera.currentTouch.pos;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, args);
        commanderSys.chooseIndex = mIndex;
    }

    void OnDrag()
    {
        if (m_bUseUp)
        {
            return;
        }

        // Puts the card under the pointer in world space, then reads back its local y for scaling.
        mTankObj.transform.position = UICamera.currentCamera.ScreenToWorldPoint(Input.mousePosition);

        float endPosY = mTankObj.transform.localPosition.y;

        // Scale falls linearly with the lift and clamps at 0; with mItemH 50, a lift of 20 gives
        // 0.6 and 60 gives 0. Dragging below the start makes the scale larger than 1.
        float scale = 1 - (endPosY - mDragStartH) / mItemH;
        if(endPosY - mDragStartH >= mItemH)
        {
            scale = 0f;
        }
        
        mTankObj.transform.localScale = new Vector3(scale, scale, scale);

        EventArgs_CommanderDrag args = new EventArgs_CommanderDrag();
        args.itemId = m_BlockID;
        args.iIndex = mIndex;
        args.state = eMapEditDragState.eMEDS_Drag;
        args.type = mType;
        args.position = UICamera.currentTouch.pos;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, args);
    }

    void OnDragEnd()
    {
        if (m_bUseUp)
        {
            return;
        }

        float endPosY = mTankObj.transform.localPosition.y;
        // A card lifted less than mItemH returns to full size; a card lifted further keeps its
        // shrunk scale.
        if(endPosY - mDragStartH < mItemH)
        {
            mTankObj.transform.localScale = Vector3.one;
        }

        mTankObj.transform.localPosition = Vector3.zero;

        EventArgs_CommanderDrag args = new EventArgs_CommanderDrag();
        args.itemId = m_BlockID;
        args.iIndex = mIndex;
        args.state = eMapEditDragState.eMEDS_End;
        args.type = mType;
        args.position = UICamera.currentTouch.pos;
        // Set before the end event is raised, so a later SetDisPlay on this card is accepted.
        isIndexNull = true;
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAP_COMMANDER_TIEM_DRAG, args);
        commanderSys.chooseIndex = mIndex;

        // A second event carries only the slot index.
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_COMMANDER_CHOOSE_STATE, mIndex);
    }

    public int GetItemId()
    {
        return m_BlockID;
    }

    public Type_CommanderItem GetCommanderType()
    {
        return mType;
    }

    /// <summary>
    /// Switches Update from the energy check to the cooldown timer.
    /// </summary>
    public void SetCDTime()
    {
        mTankObj.transform.localPosition = Vector3.zero;
        StartScaleTween();
        isCDTime = true;
    }

    public void StartScaleTween()
    {
        TweenScale scale = mTankObj.gameObject.GetComponent<TweenScale>();
        if (scale != null)
        {
            scale.to = new Vector3(1.1f, 1.1f, 1.1f);
            scale.from = Vector3.one;
            scale.duration = 0.15f;
            scale.ResetToBeginning();
            scale.PlayForward();
            // Invoked by name after the 0.15 s grow, so TweenFinish plays the shrink back;
            // renaming that method breaks the pop.
            this.Invoke("TweenFinish", 0.15f);
        }
    }

    public void TweenFinish()
    {
        TweenScale scale = mTankObj.gameObject.GetComponent<TweenScale>();
        if (scale != null)
        {
            scale.from = new Vector3(1.1f, 1.1f, 1.1f);
            scale.to = Vector3.one;
            scale.duration = 0.15f;
            scale.ResetToBeginning();
            scale.PlayForward();
        }
    }

    /// <summary>
    /// If this card is the chosen slot, it stays raised at y 10 and accepts a new assignment. Any
    /// other card returns to rest and stays locked.
    /// </summary>
    public void UseCommanderFail()
    {
        if(commanderSys.chooseIndex == mIndex)
        {
            mTankObj.transform.localPosition = new Vector3(0, 10, 0);
            mTankObj.transform.localScale = Vector3.one;

            isIndexNull = true;
        }
        else
        {
            mTankObj.transform.localPosition = Vector3.zero;
            mTankObj.transform.localScale = Vector3.one;
            isIndexNull = false;
        }
    }

    public void OnBtnClick()
    {
        Debug.Log("OnBtnClick");
        isIndexNull = true;
        commanderSys.chooseIndex = mIndex;
        TweenPosition pos = mTankObj.gameObject.GetComponent<TweenPosition>();
        if (pos != null)
        {
            // A card at rest rises to y 10; a card already raised plays the pop instead.
            if(mTankObj.transform.localPosition.y == 0)
            {
                pos.to = new Vector3(0, 10, 0);
                pos.from = Vector3.one;
                pos.duration = 0.15f;
                pos.ResetToBeginning();
                pos.PlayForward();
            }
            else
            {
                StartScaleTween();
            }
        }
        LMMonoSignleton<GlobalEventManager>.GetInstance().SetEvent((int)GlobalEventDef.EVENT_COMMANDER_CHOOSE_STATE, mIndex);
    }

    void OnDestroy()
    {
        base.OnDestroy();
    }
}
