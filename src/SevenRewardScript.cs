/*
 * Drives the seven-day login reward panel. Open subscribes to the query and claim events and sends
 * a query through the local actor's PlayerSystem. The query reply comes back to
 * HandleSevenDayQueryEvent, which calls SetDisplay. SetDisplay stores the reply in mData and lays
 * out every day tile, the progress segments and the claim button. The claim button sends the first
 * unclaimed day number, and the claim reply shows the rewards and can close the panel. mData is
 * shared by every step after the first reply, so OnReceiveClick and HandleSevenDayGetEvent expect
 * a query reply to have arrived already.
 */
using UnityEngine;
public class SevenRewardScript : MonoBehaviour
{
    public SevenRewardItem[] mSzSevenRewardList;
    public UISprite[] mSevenRewardPropressObjs;
    public GameObject mRootObj;
    public UISprite mSpriteBtn;
    public BoxCollider mBtnCollider;
    public Animator mAnimator;

    /// <summary>
    /// The last query reply. SetDisplay, OnReceiveClick and HandleSevenDayGetEvent all read it.
    /// </summary>
    private GSProto.CMD_QUERY_SEVEN_DAYAWARD_SC mData = null;
    /// <summary>
    /// Set on the first SetDisplay, so the opening animation plays only once per panel instance.
    /// </summary>
    private bool isAnim = false;

    /// <summary>
    /// The subscriptions are made before the request is sent, so the reply event has a handler
    /// waiting for it. If there is no actor or PlayerSystem, the subscriptions stay in place and no
    /// request is sent.
    /// </summary>
    public void Open()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SEVENDAY_QUERY_REWARD, HandleSevenDayQueryEvent);
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_SEVENDAY_GET_REWARD, HandleSevenDayGetEvent);
        Actor localActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (localActor == null)
        {
            Debug.Log("Actor is null");
            return;
        }
        PlayerSystem playerSys = localActor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }
        playerSys.SendQuerySevenDayawardRequest(true);
    }

    /// <summary>
    /// A null reply skips the layout but still activates the root object and may play the opening
    /// animation.
    /// </summary>
    public void SetDisplay(GSProto.CMD_QUERY_SEVEN_DAYAWARD_SC data)
    {
        mData = data;
        if (mData != null)
        {
            // Selects at most one day: the first day that is unclaimed and within the login count.
            // Once a day is selected, later days skip both checks and show as neither claimed nor
            // selected.
            bool isSelect = false;
            for (int i = 0; i < mSzSevenRewardList.Length; i++)
            {
                bool isGet = false;
                bool isSel = false;
                if (!isSelect)
                {
                    for (int j = 0; j < mData.szHaveGetAwardList.Count; j++)
                    {
                        if (mData.szHaveGetAwardList[j] == i + 1)
                        {
                            isGet = true;
                        }
                    }

                    if (!isGet)
                    {
                        // i is zero-based, so with iHaveLoginDays = 3 only days 1 to 3 (i = 0..2)
                        // can be selected.
                        if (i < mData.iHaveLoginDays)
                        {
                            isSel = true;
                            isSelect = true;
                        }
                    }
                }

                if (isGet)
                {
                    // A claimed day lights the segment before it. For example, day 3 (i = 2)
                    // lights segment index 1. Day 1 has no segment, and the bounds check skips any
                    // index past the array.
                    if (i - 1 >= 0 && i - 1 < mSevenRewardPropressObjs.Length)
                    {
                        mSevenRewardPropressObjs[i - 1].spriteName = "fl_di4";
                    }
                }

                FenbeNex.SevenDayAwardItem pSevenDayAwardItemData = (FenbeNex.SevenDayAwardItem)LMMonoSignleton<PlayerFactory>.GetInstance().GetSevenDayAwardItem((i + 1));
                // Day ids are one-based, so tile i receives the award for day i + 1. The claimed
                // count is passed as the tile's last argument.
                mSzSevenRewardList[i].SetDisplay(pSevenDayAwardItemData, isGet, isSel, mData.szHaveGetAwardList.Count);
            }

            // When every day logged in so far has been claimed, the button is tinted black and its
            // collider is turned off, so it cannot be clicked.
            if (mData.iHaveLoginDays == mData.szHaveGetAwardList.Count)
            {
                mSpriteBtn.color = new Color(0f, 0f, 0f);
                mBtnCollider.enabled = false;
            }
            else
            {
                mSpriteBtn.color = new Color(1f, 1f, 1f);
                mBtnCollider.enabled = true;
            }
        }

        mRootObj.SetActive(true);

        if (!isAnim)
        {
            if (mAnimator != null)
            {
                mAnimator.Play("SevenTaskOpen", -1);
            }

            isAnim = true;
        }
    }

    public void OnCloseEvent()
    {
        SevenRewardSgl.PopHidden();
    }

    /// <summary>
    /// Needs mData from an earlier query reply.
    /// </summary>
    public void OnReceiveClick()
    {
        Actor localActor = LMMonoSignleton<GameManager>.GetInstance().GetActor();
        if (localActor == null)
        {
            Debug.Log("actor is null");
            return;
        }
        PlayerSystem playerSys = localActor.GetSubSystem<PlayerSystem>();
        if (playerSys == null)
        {
            Debug.Log("playerSys is null");
            return;
        }

        int index = 0;
        // Picks the lowest day number that is not in the claimed list. For example, with claimed
        // {1, 2} it sends 3. If all tiles are claimed, it sends 0.
        for (int i = 0; i < mSzSevenRewardList.Length; i++)
        {
            bool isGet = false;
            for (int j = 0; j < mData.szHaveGetAwardList.Count; j++)
            {
                if (mData.szHaveGetAwardList[j] == i + 1)
                {
                    isGet = true;
                }
            }

            if (!isGet)
            {
                index = i + 1;
                break;
            }
        }

        playerSys.SendReceiveSevenDayawardRequest(index);
    }

    private void HandleSevenDayQueryEvent(int iEventID, System.Object args)
    {
        EventArgs_SevenDayQuery kEvent = (EventArgs_SevenDayQuery)args;
        if (kEvent.data != null)
        {
            // A reply that already lists seven claimed days does not refresh the panel.
            if (kEvent.data.szHaveGetAwardList.Count < 7)
            {
                SetDisplay(kEvent.data);
            }
        }
    }

    private void HandleSevenDayGetEvent(int iEventID, System.Object args)
    {
        EventArgs_SevenDayGet kEvent = (EventArgs_SevenDayGet)args;
        if (kEvent.data != null)
        {
            // mData still holds the last query reply. If that reply listed six claimed days, the
            // panel is popped before the rewards window opens.
            if (mData.szHaveGetAwardList.Count == 6)
            {
                OnCloseEvent();
            }

            LMMonoSignleton<UIRewardsShowSgl>.GetInstance().Open(kEvent.data.szAwardList);
        }
    }

    void OnDestroy()
    {
        // Unsubscribes only when an event manager instance still exists.
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_SEVENDAY_QUERY_REWARD, HandleSevenDayQueryEvent);
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_SEVENDAY_GET_REWARD, HandleSevenDayGetEvent);
        }
        for (int i = 0; i < mSevenRewardPropressObjs.Length; i++)
        {
            mSevenRewardPropressObjs[i] = null;
        }
        mSevenRewardPropressObjs = null;
        for (int i = 0; i < mSzSevenRewardList.Length; i++)
        {
            mSzSevenRewardList[i] = null;
        }
        mSzSevenRewardList = null;
        mRootObj = null;
        mSpriteBtn = null;
        mAnimator = null;
    }
}
