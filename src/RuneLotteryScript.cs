/*
 * Drives the gold chest draw panel. RefreshUI fills the free-count, countdown and cost labels from
 * the latest CMD_OPEN_CHEST_DETAIL_SC data and starts subTime, which runs once per second and
 * counts the free cooldown down locally. A single draw is free when a free draw remains and the
 * cooldown is zero. Otherwise the single draw, and the multi draw in every case, first compare the
 * actor's gold with the configured cost, then send an open-chest message with open type 1 or 2.
 */
using UnityEngine;
using GSProto;

public class RuneLotteryScript : MonoBehaviour 
{
	public UIProperty mUIProp;
	public UILabel mLblGoldDes;
	public UILabel mLblGoldDes2;
	public UILabel mLblGoldOneCost;
	public UILabel mLblGoldSomeCost;
	public UISprite mSptGoldRed;
	
	/// <summary>
	/// Latest detail data; RefreshUI with no argument reuses it, and subTime decrements its timers
	/// in place.
	/// </summary>
	private CMD_OPEN_CHEST_DETAIL_SC mData;

    void OnDestroy()
    {
        mUIProp = null;
        mLblGoldDes = null;
        mLblGoldDes2 = null;
        mLblGoldOneCost = null;
        mLblGoldSomeCost = null;
        mSptGoldRed = null;
    }

    public void RefreshUI(CMD_OPEN_CHEST_DETAIL_SC data = null)
    {
        if (data != null)
        {
            mData = data;
        }
        // Cancelling before InvokeRepeating keeps repeated refreshes from stacking timers that
        // would tick several times per second.
        CancelInvoke("subTime");
        mUIProp.SetDisplay();
        mLblGoldDes.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EQUIPZONE_GOLDFREEDES), mData.iGoldRemainCount);
        SetGoldLabelDes2();
        if (checkFree())
        {
            mLblGoldOneCost.text = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EQUIPZONE_FREE);
            mSptGoldRed.gameObject.SetActive(true);
        }
        else
        {
            mLblGoldOneCost.text = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EQUIPZONE_LOONECOST).mValue1;
            mSptGoldRed.gameObject.SetActive(false);
        }
        mLblGoldSomeCost.text = LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EQUIPZONE_LOSOMECOST).mValue1;
        InvokeRepeating("subTime", 1f, 1f);
    }

	/// <summary>
	/// Pads to two digits for the countdown: 7 becomes "07", while 12 stays "12".
	/// </summary>
	private string preZero(int i)
    {
        if (i < 10)
        {
			return "0" + i;
		}
        return "" + i;
	}

    void subTime()
    {
        if (mData == null)
        {
            return;
        }
        // The gold cooldown loses one second per tick, and the countdown label is rewritten each
        // time; once it reaches zero with free draws left, the red marker is shown.
        if (mData.iGoldFreeEndTime > 0)
        {
            mData.iGoldFreeEndTime -= 1;
            SetGoldLabelDes2();
        }
        else
        {
            if (mData.iGoldLeftFreeCount > 0)
            {
                mSptGoldRed.gameObject.SetActive(true);
            }
        }
        // The diamond cooldown is decremented here but not displayed by this panel.
        if (mData.iDiamondFreeEndTime > 0)
        {
            mData.iDiamondFreeEndTime -= 1;
        }
    }

    /// <summary>
    /// Minutes come from TotalMinutes cast to int, so they do not wrap at 60: 3725 seconds shows
    /// "62" and "05". The format also receives the remaining free count and the configured daily
    /// free count.
    /// </summary>
    private void SetGoldLabelDes2()
    {
        if (mData.iGoldLeftFreeCount > 0)
        {
            System.TimeSpan leftTime;
            leftTime = new System.TimeSpan(0, 0, mData.iGoldFreeEndTime);
            mLblGoldDes2.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_EQUIPZONE_GOLDFREEDES2),
                preZero((int)leftTime.TotalMinutes), preZero(leftTime.Seconds), mData.iGoldLeftFreeCount,
                int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EQUIPZONE_GOLDDAILYFREECOUNT).mValue1));
        }
        else
        {
            // With no free draws left, the countdown label is hidden.
            mLblGoldDes2.gameObject.SetActive(false);
        }
    }

	public void OnGoldBuyOne()
    {
        SendGoldBuyOneReq();
	}

	public void OnGoldBuySome()
    {
        SendGoldBuySomeReq();
	}

    private void SendGoldBuyOneReq()
    {
        if (checkFree())
        {
            CSMessage msg = new CSMessage();
            msg.iCmd = 11713;
            msg.csOpenChest = new CMD_OPEN_CHEST_CS();
            msg.csOpenChest.iOpenType = 1;
            PBNetworkWrapper.SendData(msg);
        }
        else
        {
            // A paid single draw is sent only if the actor's gold is at least the configured cost;
            // otherwise only a warning tip appears.
            if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetGold() < (int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EQUIPZONE_LOONECOST).mValue1)))
            {
                LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP), null, 3f, TipsType.Warn);
            }
            else
            {
                CSMessage msg = new CSMessage();
                msg.iCmd = 11713;
                msg.csOpenChest = new CMD_OPEN_CHEST_CS();
                msg.csOpenChest.iOpenType = 1;
                PBNetworkWrapper.SendData(msg);
            }
        }
    }

    private void SendGoldBuySomeReq()
    {
        // The multi draw has no free path; a gold shortage shows both the warning tip and an OK
        // dialog, and sends nothing.
        if (LMMonoSignleton<GameManager>.GetInstance().GetActor().GetGold() < (int.Parse(LMMonoSignleton<PlayerFactory>.GetInstance().GetGlobalItem(enGlobal.KEY_EQUIPZONE_LOSOMECOST).mValue1)))
        {
            LMMonoSignleton<SampleTipsSgl>.GetInstance().Open(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP), null, 3f, TipsType.Warn);
            MessageBoxData data = new MessageBoxData();
            data.mMessageBoxType = enMessageBoxType.enType_OK_CANCEL;
            data.mTitle = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_DOWNLOAD_NOTICE_TITLE);
            data.mMidBtnDes = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_MESSAGEBOX_OK);
            data.mContent = LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_NOGOLD_TIP);
            LMMonoSignleton<UIMessageBoxSgl>.GetInstance().Open(data, null);
        }
        else
        {
            CSMessage msg = new CSMessage();
            msg.iCmd = 11713;
            msg.csOpenChest = new CMD_OPEN_CHEST_CS();
            msg.csOpenChest.iOpenType = 2;
            PBNetworkWrapper.SendData(msg);
        }
    }

    /// <summary>
    /// Both conditions are needed: 2 free draws left with 30 seconds of cooldown remaining still
    /// counts as paid.
    /// </summary>
    private bool checkFree()
    {
        return mData.iGoldLeftFreeCount > 0 && mData.iGoldFreeEndTime == 0;
    }
}
