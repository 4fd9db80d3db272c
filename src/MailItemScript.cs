/*
 * Renders one row of the mail list from a GSProto.MailUnit and reports clicks back to its owner.
 * SetDisplay fills in the row's read state, attachment icon, title and send date, and stores the
 * callback that OnItemClick later calls with the mail's UUID. A separate selection flag drives the
 * check mark; the select methods toggle or set it, and the owner reads it when deleting selected
 * mail.
 */
using UnityEngine;
using FenbeNex;

public class MailItemScript : MonoBehaviour
{
	public delegate void OnCellClick(string uuid);
	public UISprite mBg;
	public UISprite mMailState;
	public UILabel mTitle;
	public UILabel mDate;
	public GameObject mSelectObj;
	public GameObject mAttachObj;

	public OnCellClick mOnCellClick;

	private int mIndex = -1;
	private GSProto.MailUnit mData;
	/// <summary>
	/// SetDisplay does not reset this flag; it only applies the current value to mSelectObj.
	/// </summary>
	private bool bIsSelect = false;//标志是否被选择
	void OnDestroy()
	{
		mBg = null;
		mMailState = null;
		mTitle = null;
		mDate = null;
		mSelectObj = null;
		mAttachObj = null;
		mOnCellClick = null;
		mData = null;
	}

	public void SetDisplay(GSProto.MailUnit data, int index, OnCellClick callback)
	{
		mData = data;
		mIndex = index;
		mOnCellClick = callback;

		SetHighlight(false);
		// Read mail gets a grey title (64/255 per channel) and the secondary background; unread
		// mail gets a black title and the primary background.
		if (this.mData.bHaveRead)
		{
			this.mMailState.spriteName = "ic_mail_read";
			this.mBg.spriteName = "band_kuang_general2";
			this.mTitle.color = new Color(64f/255f, 64f/255f, 64f/255f);
		}
		else
		{
			this.mMailState.spriteName = "ic_mail_unread";
			this.mBg.spriteName = "band_kuang_general";
			this.mTitle.color = new Color(0f/255f, 0f/255f, 0f/255f);
		}

		if(MailMainScript.IsAttachmentMail(mData))
		{
			mAttachObj.SetActive(true);
		}
		else
		{
			mAttachObj.SetActive(false);
		}

		MailItem item = MailFactory.GetInstance().GetItem(data.iMailId);
		if(item == null)
		{
			this.mTitle.text = "Need To Update Data";
		}
		else
		{
			if(data.iMailId == 1000)//自定义变量的特殊处理
			{
				// For this id the title is the raw first parameter, so paramList must hold at
				// least one entry.
				this.mTitle.text = data.paramList[0].strVal;
			}
			else
			{
				this.mTitle.text = LocManager.GetInstance().GetText(item.mTitle);
			}
		}

		// iSendSec counts seconds since the Unix epoch in UTC and is shown as a local date; for
		// example 86400 is 1970-01-02 in UTC, and the local day can differ near midnight.
		this.mDate.text = new System.DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc).AddSeconds(data.iSendSec).ToLocalTime().ToString("yyyy-MM-dd");
		this.mSelectObj.SetActive(bIsSelect);
	}

	//返回GSProto.MailUnit
	public GSProto.MailUnit GetMailUnitData()
	{
		return mData;
	}

	//返回是否被选择
	public bool GetSelectState()
	{
		return bIsSelect;
	}

	//响应选择框
	public void OnSelectBoxClick()
	{
		bIsSelect = (!bIsSelect);
		mSelectObj.SetActive(bIsSelect);
	}

	//设置bIsSelect
	public void SetSelectBoxState(bool IsSelect)
	{
		bIsSelect = IsSelect;
		mSelectObj.SetActive(bIsSelect);
	}



	//设置已读的勾选状态
	public void SetSelectReadState()
	{
		if (mData.bHaveRead)
		{
			bIsSelect = true;
		}
		else
		{
			bIsSelect = false;
		}
		mSelectObj.SetActive(bIsSelect);
	}

	public void SetMailItemBg(bool bIsSingular)
	{
		if (bIsSingular)
		{
			mBg.spriteName = "band_kuang_general";
		}
		else
		{
			mBg.spriteName = "band_kuang_general2";
		}
	}

	public void SetHighlight(bool b)
	{
	}

	public void OnItemClick()
	{
		if(mOnCellClick != null)
		{
			mOnCellClick(mData.strMailUUID);
		}
	}

}
