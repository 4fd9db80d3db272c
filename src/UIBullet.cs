/*
 * Drives the local player's battle HUD: bullet slots with a reload fill, level, name, country
 * flag, up to three buff icons, HP forwarding, a tip arrow and a shake effect. Start reads the
 * reload time from the tank config and subscribes to bullet-change events. Update finds the local
 * player, sets the flag once, lays out the buff icons and advances iCDProgress toward iCD.
 * SetDisplay, called with bullet counts, turns that progress into the fill of the first empty
 * slot, and HandleBulletChangeEvent restarts it. Shake state lives in static fields that ShakeFor
 * sets and LateUpdate reads.
 */
using System.Collections;
using System.Text;
using UnityEngine;

public class UIBullet : MonoBehaviour
{
    public UISprite[] mBulletList;
    public UISprite[] mBulletMaskList;
    public UISprite[] mBulletRedBgList;
    public UIHp mHp;

    public UILabel mLabelLevel;

    public GameObject mLevelObj;
    public GameObject mBulletColdCDObj;

    public GameObject mBulletContext;

    public UILabel mName;

    public TweenPosition mTipArrowObj;

    public UITextureInfo mFlag;

    private StringBuilder fpsStringBuilder = new StringBuilder();

    /// <summary>
    /// Becomes true once a non-empty country has been seen, after which the flag is never set
    /// again; until then Update retries each frame and keeps the flag hidden.
    /// </summary>
    private bool bSetCountry = false;

    /// <summary>
    /// 子弹CD时间（单位：秒）
    /// </summary>
    private float iCD;

    /// <summary>
    /// 子弹CD进度
    /// </summary>
    private float iCDProgress;

    /// <summary>
    /// 子弹动画播放者
    /// </summary>
    public Animator mBulletListAnim;

    /// <summary>
    /// 子弹BUFF图Item列表
    /// </summary>
    public UITextureInfo[] mBuffIconsItem;

    /// <summary>
    /// 子弹BUFF数量文本Item列表
    /// </summary>
    public UILabel[] mBuffNumsItem;

    /// <summary>
    /// 人头顶上的信息
    /// </summary>
    private System.Collections.Generic.List<GSProto.BuffInfo> mBuffInfos;

    /// <summary>
    /// 本地玩家
    /// </summary>
    private TankActor mTankActor = null;

    void Start()
    {
        // Checked only at Start: the level display is hidden for the one-versus-one rule or the
        // KillingDown game type.
        if (LMMonoSignleton<LoginManager>.GetInstance().mFightRule == GSProto.RoomGameRule.enRoomGameRule_OnePKOne
            || LMMonoSignleton<LoginManager>.GetInstance().mGameSecondType == GSProto.GameSecondType.GameSecondType_KillingDown)
        {
            mLevelObj.SetActive(false);
        }
        TankActor actor = TankActorManager.GetLocalPlayer();

        // The name, shake rest position and reload time are read only when a local player already
        // exists here; otherwise ObjPOS stays at zero and iCD stays 0 until SetDisplay reloads it.
        if (actor != null && actor.mLocalPlayer)
        {
            mName.text = actor.GetLocalPlayerBase().strNickName;

            // ObjPOS is the position that the end of a shake returns mShakeObj to.
            ObjPOS = mShakeObj.localPosition;

            FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(actor.GetTankID());
            if (tankItem != null)
            {
                // The config reload time is in milliseconds: 1500 gives an iCD of 1.5 seconds.
                iCD = tankItem.mBulletBaseReinstate / 1000f;
            }
        }

        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_BULLET_CHANGE_MSG, new EventNotify(HandleBulletChangeEvent));
    }

    void OnDestroy()
    {
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_GLOBAL_BULLET_CHANGE_MSG, new EventNotify(HandleBulletChangeEvent));
        }

        for (int i = 0; i < mBulletList.Length; i++)
        {
            mBulletList[i] = null;
        }
        mBulletList = null;

        for (int i = 0; i < mBulletMaskList.Length; i++)
        {
            mBulletMaskList[i] = null;
        }
        for (int i = 0; i < mBulletRedBgList.Length; i++)
        {
            mBulletRedBgList[i] = null;
        }
        mBulletMaskList = null;
        mBulletListAnim = null;
        mHp = null;

        mLabelLevel = null;
        mLevelObj = null;
        mBulletColdCDObj = null;
        mBulletContext = null;
        mName = null;
        mTipArrowObj = null;
        mShakeObj = null;
        for (int i = 0; i < mBuffIconsItem.Length; i++)
        {
            mBuffIconsItem[i] = null;
        }
        mBuffIconsItem = null;
        for (int i = 0; i < mBuffNumsItem.Length; i++)
        {
            mBuffNumsItem[i] = null;
        }
        mBuffNumsItem = null;

        if (mBuffInfos != null)
        {
            mBuffInfos.Clear();
            mBuffInfos = null;
        }

        mTankActor = null;
        mFlag = null;
        fpsStringBuilder = null;
    }

    void Update()
    {
        // The local player is looked up each frame until found; nothing below runs without it.
        if (mTankActor == null)
        {
            mTankActor = TankActorManager.GetLocalPlayer();
        }

        if (mTankActor == null)
            return;

        if (!bSetCountry)
        {
            string sCountry = mTankActor.GetCountry();

            string sRegion = mTankActor.GetRegion();

            if (sCountry != null && sCountry.Length > 0)
            {
                bSetCountry = true;
                if (fpsStringBuilder == null)
                    fpsStringBuilder = new StringBuilder("");
                // Clears the reused builder before appending, so a country "ab" gives the texture
                // name "flag_ab".
                fpsStringBuilder.Remove(0, fpsStringBuilder.Length);
                fpsStringBuilder.Append("flag_");
                fpsStringBuilder.Append(sCountry);

                this.mFlag.SetDisplay(fpsStringBuilder.ToString(), false);
                if (!mFlag.gameObject.activeSelf)
                    mFlag.gameObject.SetActive(true);
            }
            else
            {
                if (mFlag.gameObject.activeSelf)
                    mFlag.gameObject.SetActive(false);
            }
        }

        //获取BUFF列表
        mBuffInfos = mTankActor.GetPlayerShowBuffList();
        // Counts the entries that are non-null with a non-zero iBuffID. For players with NPCType 0
        // that count picks the layout, and a count of 0 or above 3 hides all three icons. Icons
        // are read by list position, not by which entries were counted.
        if (mBuffInfos != null)
        {
            int _buff_count = 0;
            for (int i = 0; i < mBuffInfos.Count; ++i)
            {
                if (mBuffInfos[i] == null) continue;
                if (mBuffInfos[i].iBuffID != 0)
                {
                    _buff_count++;
                }
            }

            if (mTankActor.NPCType == 0)
            {
                // One buff: entry 0 goes to icon slot 0, which is shown alone.
                if (_buff_count == 1)
                {
                    //设置icon
                    FenbeNex.BuffItem item = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(mBuffInfos[0].iBuffID);
                    if (item != null)
                    {
                        this.mBuffIconsItem[0].SetDisplay(item.mMiniIcon, true);
                        this.mBuffNumsItem[0].text = mBuffInfos[0].iOverlap.ToString();
                    }
                    //设置左显示

                    mBuffIconsItem[0].gameObject.SetActive(true);
                    mBuffIconsItem[1].gameObject.SetActive(false);
                    mBuffIconsItem[2].gameObject.SetActive(false);
                }
                else if (_buff_count == 2)
                {

                    // Two buffs: entry i goes to slot i+1, and slots 1 and 2 are moved to fixed
                    // left and right positions.
                    for (int i = 0; i < mBuffInfos.Count; ++i)
                    {
                        FenbeNex.BuffItem item = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(mBuffInfos[i].iBuffID);
                        if (item != null)
                        {
                            this.mBuffIconsItem[i + 1].SetDisplay(item.mMiniIcon, true);
                            this.mBuffNumsItem[i + 1].text = mBuffInfos[i].iOverlap.ToString();
                        }
                    }

                    //设置左右显示
                    mBuffIconsItem[0].gameObject.SetActive(false);
                    mBuffIconsItem[1].gameObject.SetActive(true);
                    mBuffIconsItem[1].transform.localPosition = new Vector3(13.5f, 39.20001f, 0f);
                    mBuffIconsItem[2].gameObject.SetActive(true);
                    mBuffIconsItem[2].transform.localPosition = new Vector3(67.4f, 39.20001f, 0);
                }
                else if (_buff_count == 3)
                {
                    // Three buffs: entries 0 to 2 fill slots 0 to 2, and slots 1 and 2 are moved
                    // to wider fixed positions.
                    for (int i = 0; i < mBuffIconsItem.Length; ++i)
                    {
                        FenbeNex.BuffItem item = LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(mBuffInfos[i].iBuffID);
                        if (item != null)
                        {
                            this.mBuffIconsItem[i].SetDisplay(item.mMiniIcon, true);
                            this.mBuffNumsItem[i].text = mBuffInfos[i].iOverlap.ToString();
                        }
                    }

                    //设置全显示
                    mBuffIconsItem[0].gameObject.SetActive(true);
                    mBuffIconsItem[1].gameObject.SetActive(true);
                    mBuffIconsItem[1].transform.localPosition = new Vector3(-22.9f, 39.20001f, 0);
                    mBuffIconsItem[2].gameObject.SetActive(true);
                    mBuffIconsItem[2].transform.localPosition = new Vector3(94.5f, 39.20001f, 0);
                }
                else
                {
                    //没有BUFF
                    mBuffIconsItem[0].gameObject.SetActive(false);
                    mBuffIconsItem[1].gameObject.SetActive(false);
                    mBuffIconsItem[2].gameObject.SetActive(false);
                }
            }
        }

        // Reload progress grows by frame time until it reaches iCD, so it may pass iCD by up to
        // one frame.
        if (iCDProgress < iCD)
        {
            iCDProgress += Time.deltaTime;
        }
    }

    /// <summary>
    /// The shake state is static, so every UIBullet shares it. quake is the current horizontal
    /// offset and flips sign each step, seconds is the shake length, startShake enables the jitter,
    /// and started asks LateUpdate to start the stop timer.
    /// </summary>
    public static float quake = 0.2f;
    public Transform mShakeObj;
    public static bool startShake;
    public static float seconds;
    public static bool started;

    private Vector3 ObjPOS;

    private float frameTime = 0f;

    /// <summary>
    /// A jitter step happens once every 1/Fps seconds, which is 0.01 seconds at the default of 100.
    /// </summary>
    public float Fps = 100f;

    void LateUpdate()
    {
        if (startShake)
        {
            frameTime += Time.deltaTime;
            if (frameTime > 1.0 / Fps)
            {
                frameTime = 0;
                // The step writes a Vector2, so y and z are set to 0 while shaking, and only the
                // end of the timer restores the full ObjPOS.
                Vector2 vec2;
                vec2.x = ObjPOS.x + quake;
                vec2.y = 0f;
                // Each step shrinks the offset toward zero by 0.1 and flips its sign: 0.5 gives
                // offsets +0.5, -0.4, +0.3 and so on. Below 0.1 the offset keeps toggling between
                // two small values until the timer ends the shake.
                quake = quake > 0f ? quake - 0.1f : quake + 0.1f;
                quake = -quake;
                //　手机屏灯光可能是由设备内部的某个刷新率造成的 所以压低刷新率反而看起来会好点  如改到30FPS， 效果就会很好
                mShakeObj.localPosition = vec2;
            }
        }

        // Consumes the started flag, so one ShakeFor call starts one WaitForSecond timer of the
        // shared seconds value.
        if (started)
        {
            StopCoroutine("WaitForSecond");
            StartCoroutine(WaitForSecond(seconds));
            started = false;
        }
    }

    /// <summary>
    /// Only sets the static flags; LateUpdate does the movement and timing, with iTime in seconds
    /// and iQuake as the first offset.
    /// </summary>
    public void ShakeFor(float iTime, float iQuake)
    {
        UIBullet.seconds = iTime;
        started = true;
        startShake = true;
        UIBullet.quake = iQuake;
    }

    /// <summary>
    /// After the wait, stops the jitter and puts mShakeObj back at ObjPOS.
    /// </summary>
    IEnumerator WaitForSecond(float seconds)
    {
        yield return new WaitForSeconds(seconds);
        startShake = false;
        mShakeObj.localPosition = ObjPOS;
    }

    public void TipArrowAnimationFinish()
    {
        mTipArrowObj.gameObject.SetActive(false);
    }

    public void OnLevelChange(int iLevel)
    {
        mLabelLevel.text = iLevel.ToString();
    }

    /// <summary>
    /// Shows the arrow and replays its tween from the start; TipArrowAnimationFinish hides it
    /// again.
    /// </summary>
    public void PlayTipArrowAnimation()
    {
        mTipArrowObj.gameObject.SetActive(true);
        mTipArrowObj.ResetToBeginning();
        mTipArrowObj.PlayForward();
    }

    public void SetDisplay(int iCurBulletCount, int iMaxBulletCount)
    {
        //设置子弹
        bool bFindEmpty = false;
        // mBulletMaskList and mBulletRedBgList are indexed in step with mBulletList and must be at
        // least as long. Slots below the maximum are shown. Those below the current count are
        // full, the first empty one shows iCDProgress / iCD, and later ones are empty. With 2 of 4
        // bullets and progress 0.75 of 1.5, slots 0 and 1 are full, slot 2 is half filled, slot 3
        // is empty, and slots from 4 up are hidden.
        for (int i = 0; i < mBulletList.Length; ++i)
        {
            if (i < iMaxBulletCount)
            {
                if (i < iCurBulletCount)
                {
                    mBulletList[i].fillAmount = 1;
                }
                else if (!bFindEmpty)
                {
                    bFindEmpty = true;
                    mBulletList[i].fillAmount = (iCDProgress / iCD);
                }
                else
                {
                    mBulletList[i].fillAmount = 0;
                }

                if (!mBulletList[i].gameObject.activeSelf)
                {
                    mBulletList[i].gameObject.SetActive(true);
                }

                if (!mBulletMaskList[i].gameObject.activeSelf)
                {
                    mBulletMaskList[i].gameObject.SetActive(true);
                }

                if (!mBulletRedBgList[i].gameObject.activeSelf)
                {
                    mBulletRedBgList[i].gameObject.SetActive(true);
                }
            }
            else
            {
                if (mBulletList[i].gameObject.activeSelf)
                {
                    mBulletList[i].gameObject.SetActive(false);
                }

                if (mBulletMaskList[i].gameObject.activeSelf)
                {
                    mBulletMaskList[i].gameObject.SetActive(false);
                }

                if (mBulletRedBgList[i].gameObject.activeSelf)
                {
                    mBulletRedBgList[i].gameObject.SetActive(false);
                }
            }
        }
        // Up to three bullets keep scale 1 and shift left by 12 per extra bullet, so 3 gives x
        // -24. Above three the row is squeezed to 3/max of its width and placed at 36/max - 36, so
        // 6 gives scale 0.5 and x -30. Both rules give -24 at three.
        if (iMaxBulletCount <= 3)
        {
            mBulletContext.transform.localScale = new Vector3(1f, 1f, 1f);
            mBulletContext.transform.localPosition = new Vector3(12.0f * -(iMaxBulletCount - 1), 67.1f, 0f);
        }
        else
        {
            mBulletContext.transform.localScale = new Vector3(3f / iMaxBulletCount, 1f, 1f);
            mBulletContext.transform.localPosition = new Vector3((36.0f / iMaxBulletCount) - 36.0f, 67.1f, 0f);
        }

        //设置等级
        if (mLabelLevel != null)
        {
            // The level branch also refreshes iCD from the current tank config, so a tank change
            // updates the reload time; this happens only when mLabelLevel is assigned.
            TankActor actor = TankActorManager.GetLocalPlayer();
            if (actor != null)
            {
                mLabelLevel.text = actor.GetTankLevel().ToString();

                FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(actor.GetTankID());
                if (tankItem != null)
                {
                    iCD = tankItem.mBulletBaseReinstate / 1000f;
                }
            }
        }
    }

    /// <summary>
    /// Passes the changed attribute type to the HP widget together with the local player, and does
    /// nothing when either is missing.
    /// </summary>
    public void SetHpChange(GSProto.enClientAtt attType)
    {
        if (mHp != null)
        {
            TankActor actor = TankActorManager.GetLocalPlayer();
            if (actor != null)
            {
                mHp.SetDisplay(actor, attType, false);
            }
        }
    }

    /// <summary>
    /// 处理子弹恢复事件
    /// </summary>
    /// <param name="iEventID"></param>
    /// <param name="args"></param>
    private void HandleBulletChangeEvent(int iEventID, object args)
    {
        EventArgs_BulletReinstateEvent val = (EventArgs_BulletReinstateEvent)args;
        // An added bullet restarts the reload. Otherwise progress is reset only when it is already
        // full: with iCD 1.5, a change at 0.6 keeps 0.6, while a change at 1.5 starts again from
        // 0.
        if (val.bIsAdd)
        {
            iCDProgress = 0;
        }
        else
        {
            if (iCDProgress >= iCD)
            {
                iCDProgress = 0;
            }
        }
    }
}
