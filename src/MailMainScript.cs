/*
 * Runs the mail window. Start requests the mail list, the open-mail event delivers it to Open, and
 * RefreshUI rebuilds the whole window from the cached CMD_MAIL_LIST_SC. Each mail gets one
 * MailItemScript row, and a row click goes through OnSelectMail, which sets nowSelectIndex and
 * shows the detail panel for that mail. The delete, attachment and select actions only send
 * requests. The list changes when the delete and get-attachment events arrive: their handlers
 * remove entries from mData, reset the selection and refresh. Methods that read mData need Open to
 * have run first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GSProto;
using FenbeNex;

public class MailMainScript : MonoBehaviour
{
	public GameObject mMailItemPfb;
	public GameObject mHaveMail;
	public GameObject mDontHaveMail;
	public UIScrollView mMailItemSV;
	public UIGrid mMailItemGrid;

	public UILabel mTitle;
	public UILabel mValidity;
	public UILabel mText;
	public UIButton mLink;
	public GameItemScript[] mRewards;
	public UIButton mGetBtn;
	public UIButton mDelBtn;

	public GameObject mMailListObj;

	public GameObject mRootObj;

	public GameObject mMoveAnimationPrefabObj;

	/// <summary>
	/// Cached server list. It is null until Open, and RefreshUI and the event handlers sort and
	/// trim it in place.
	/// </summary>
	CMD_MAIL_LIST_SC mData = null;
	/// <summary>
	/// Position, in the sorted mData.mailList, of the mail shown in the detail panel, or -1 when no
	/// mail is shown.
	/// </summary>
	int nowSelectIndex = -1;
	List<MailItemScript> mMailItemObjList = new List<MailItemScript>();
	void OnDestroy()
	{
		if(GlobalEventManager.GetInstanceWithoutCreate() != null)
		{
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_DELETE, HandleMailDelEvent);
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_GETATTACHMENT, HandleMailGetAttachEvent);
			GlobalEventManager.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_MAIL_OPEN, HandleOpenMailEvent);
		}

		mMailItemPfb = null;
		mHaveMail = null;
		mDontHaveMail = null;
		mMailItemSV = null;
		mMailItemGrid = null;
		mTitle = null;
		mValidity = null;
		mText = null;
		mLink = null;
		for(int i = 0; i < mRewards.Length; i++)
		{
			mRewards[i] = null;
		}
		mRewards = null;
		mGetBtn = null;
		mDelBtn = null;
		mData = null;
		for(int i = 0; i < mMailItemObjList.Count; i++)
		{
			mMailItemObjList[i] = null;
		}
		mMailItemObjList = null;
		mMailListObj = null;
		mRootObj = null;
		mMoveAnimationPrefabObj = null;
	}

    void Start()
    {
		GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_DELETE, HandleMailDelEvent);
		GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_GETATTACHMENT, HandleMailGetAttachEvent);
		GlobalEventManager.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_MAIL_OPEN, HandleOpenMailEvent);

        CSMessage cs = new CSMessage();
        cs.iCmd = (int)GAMECMD.CMD_MAIL_LIST;
        PBNetworkWrapper.SendData(cs);
	}

	public void Open(CMD_MAIL_LIST_SC data)
	{
		mData = data;
		RefreshUI();
		this.mRootObj.SetActive(true);
	}

	public void RefreshUI()
	{
		//根据时间对邮件排序, 时间相同的基于uuid排序
		mData.mailList.Sort(mailCompare);

		//清空数据
		while(this.mMailItemGrid.transform.childCount>0)
		{
			// The child is detached first because Object.Destroy only takes effect after the
			// current frame; otherwise childCount would not drop and the loop would never end.
			Transform child = this.mMailItemGrid.GetChild(0);
			child.parent = null;
			UnityEngine.Object.Destroy(child.gameObject);
		}
		this.mMailItemObjList.Clear();

		for(int i = 0; i < mRewards.Length; i++)
		{
			mRewards[i].gameObject.SetActive(false);
		}
		// The red point is updated before the empty-list return, so it also clears when the last
		// mail goes.
		SetRedPoint();
		if (mData.mailList.Count <= 0)
		{
			this.mHaveMail.SetActive (false);
			this.mDontHaveMail.SetActive (true);
			this.mMailListObj.SetActive (false);
			return;
		}

		//处理正在显示的mail
		if (nowSelectIndex >= 0)
		{
			// nowSelectIndex points into the list as sorted above. An unread mail is marked read
			// locally as well as on the server, so the row built below already shows it as read.
			if(!mData.mailList[nowSelectIndex].bHaveRead)
			{
				CSMessage cs = new CSMessage();
				cs.iCmd = (int)GAMECMD.CMD_MAIL_READ;
				cs.csReadMail = new CMD_MAIL_READ_CS();
				cs.csReadMail.strMailUUID = this.mData.mailList[nowSelectIndex].strMailUUID;
				PBNetworkWrapper.SendData(cs);
				mData.mailList[nowSelectIndex].bHaveRead = true;
			}

			// All slots were hidden above, so only the first min(slots, attachments) reappear; for
			// example, 4 slots and 6 attachments show 4.
			for(int i = 0, iMax = Mathf.Min(mRewards.Length, mData.mailList[nowSelectIndex].szAttachment.Count); i < iMax; i++)
			{
				mRewards[i].gameObject.SetActive(true);
				mRewards[i].SetDisplay(mData.mailList[nowSelectIndex].szAttachment[i], false);
			}

			if(IsAttachmentMail(mData.mailList[nowSelectIndex]))
			{
				mGetBtn.gameObject.SetActive(true);
				mDelBtn.gameObject.SetActive(false);
			}
			else
			{
				mGetBtn.gameObject.SetActive(false);
				mDelBtn.gameObject.SetActive(true);
			}

			MailItem item = MailFactory.GetInstance().GetItem(mData.mailList[nowSelectIndex].iMailId);
			if(item == null)
			{
				mTitle.text  = "Need To Update Data";
				mText.text = "Need To Update Data";
			}
			else
			{
				int mailID = mData.mailList[nowSelectIndex].iMailId;

				// For id 99 the first parameter holds two values split on '#'; for example, "A#B"
				// fills the body's {0} with A and {1} with B.
				if(mailID == 99)
				{
					mTitle.text  = LocManager.GetInstance().GetText(enLanguage.KEY_MAIL_TITLE99);
					string[] arr = mData.mailList[nowSelectIndex].paramList[0].strVal.Split('#');
					string format_des = LocManager.GetInstance().GetText(enLanguage.KEY_MAIL_TITLE100);
					mText.text = string.Format(format_des, arr[0], arr[1]);
				}
				else if(mailID == 1000)//自定义系统邮件标题与正文
				{
					mTitle.text = mData.mailList[nowSelectIndex].paramList[0].strVal;

					mText.text = mData.mailList[nowSelectIndex].paramList[1].strVal;
				}
				else if(mailID > 100 && mailID < 300)
				{
					mTitle.text  = LocManager.GetInstance().GetText(item.mTitle);
					int leftdays = mailID % 100;
					mText.text = string.Format(LocManager.GetInstance().GetText(item.mDes), leftdays);
				}
				else if(mailID > 300 && mailID < 3000)
				{
					int days = mailID % 100;
					if (days <= 50)
					{
						mTitle.text  = LocManager.GetInstance().GetText(item.mTitle);
						mText.text = string.Format(LocManager.GetInstance().GetText(item.mDes), LocManager.GetInstance().GetText(item.mLocParam), days);
					}
					else
					{
						mTitle.text = LocManager.GetInstance().GetText(item.mTitle) + " *";
						mText.text = string.Format(LocManager.GetInstance().GetText(item.mDes), LocManager.GetInstance().GetText(item.mLocParam));
					}
				}
				else
				{
					// General case: every string parameter becomes a format argument for the
					// description, in order.
					List<string> arrStr = new List<string>();
					for(int i = 0; i < mData.mailList[nowSelectIndex].paramList.Count; i++)
					{
						string param = mData.mailList[nowSelectIndex].paramList[i].strVal;
						arrStr.Add(param);
					}

					switch(item.mID)
					{
						case 11:
						case 14:
						case 15:
						case 879://排名
						{
							// For these mail types the first parameter is a championship id. An
							// official championship replaces it with its localized name. A player
							// championship moves the third parameter into the first slot and
							// removes it, so later parameters shift down by one.
							FenbeNex.ChampionshipItem csItem = ChampionshipFactory.GetInstance().GetChampionshipItem(int.Parse(arrStr[0]));

							switch ((ChampionshipFactory.CreateType)csItem.mCreateType)
							{
								case ChampionshipFactory.CreateType.Offical://官方
									arrStr[0] = LocManager.GetInstance().GetText(ChampionshipFactory.GetInstance().GetChampionshipItem(int.Parse(arrStr[0])).mName);
									break;
								case ChampionshipFactory.CreateType.Player://玩家
									arrStr[0] = arrStr [2];
									arrStr.RemoveAt(2);
									break;
								default:
									Debug.LogError("未知类型");
									break;
							}
						}
						break;
						default:
						break;
					}

					mTitle.text  = LocManager.GetInstance().GetText(item.mTitle);
					// With no parameters the description is shown unformatted.
					if(arrStr.Count > 0)
					{
						mText.text = string.Format(LocManager.GetInstance().GetText(item.mDes), arrStr.ToArray());
					}
					else
					{
						mText.text = LocManager.GetInstance().GetText(item.mDes);
					}
				}

				//link
				if(item.mLink.Equals(string.Empty))
				{
					mLink.gameObject.SetActive(false);
				}
				else
				{
					mLink.gameObject.SetActive(true);
				}
			}
			
			// iRemaindSec is split into whole days and leftover hours: 90000 seconds gives 1 day
			// and 1 hour.
			TimeSpan ts = new TimeSpan(0, 0, mData.mailList[nowSelectIndex].iRemaindSec);
			this.mValidity.text = string.Format(LocManager.GetInstance().GetText(enLanguage.KEY_MAIL_VALIDITY), (int)ts.TotalDays, ts.Hours);
		}

		for(int i = 0; i < mData.mailList.Count; i++)
		{
			MailItemScript leftNode = NGUITools.AddChild(this.mMailItemGrid.gameObject, mMailItemPfb).GetComponent<MailItemScript>();
			leftNode.SetDisplay(mData.mailList[i], i, OnSelectMail);
			mMailItemObjList.Add(leftNode);
		}
		
		this.mMailItemGrid.Reposition();

		if (UICamera.currentTouch != null)
			this.mMailItemSV.Drag();

		this.mLink.gameObject.SetActive(false);
	}

	public void OnLinkClick()
	{
		FenbeNex.MailItem item = MailFactory.GetInstance().GetItem(mData.mailList[nowSelectIndex].iMailId);
		if(item == null)
		{
			Debug.LogWarning("未配置项");
			return;
		}

		Debug.Log("TODO::调用外部浏览器打开链接：" + item.mLink);
	}

	public void OnMailCloseClick()
	{
		this.mMailListObj.SetActive (true);
		this.mHaveMail.SetActive (false);
		this.mDontHaveMail.SetActive (false);
		SetRedPoint();
	}

	public void OnSelectMail(string uuid)
	{
		// If several rows match, the last one wins; if none matches, index stays 0 and the first
		// mail opens.
		int index = 0;
		for(int i = 0; i < mData.mailList.Count; i++)
		{
			if (mData.mailList[i].strMailUUID.Equals(uuid))
			{
				index = i;
			}
		}
		OnSelectMail(index);
	}

	public void OnSelectMail(int index)
	{
		// RefreshUI reads this index, so it must be set before the refresh.
		this.nowSelectIndex = index;

		RefreshUI();
		this.mHaveMail.SetActive (true);
		this.mDontHaveMail.SetActive (false);
		this.mMailListObj.SetActive (false);
	}

	public void OnGetAwards()
	{
		CSMessage cs = new CSMessage();
		cs.iCmd = (int)GAMECMD.CMD_MAIL_GET_ATTACHMENT;
		cs.csMailGetAttachment = new CMD_MAIL_GET_ATTACHMENT_CS();
		cs.csMailGetAttachment.strMailUUID = this.mData.mailList[nowSelectIndex].strMailUUID;
		PBNetworkWrapper.SendData(cs);

		nowSelectIndex = 0;//如果该邮件已经领取，再选定00，如果未选定00且点击00的话会崩溃

		OnMailCloseClick();
	}

	public void OnDel()
	{
		// mData is not changed here; entries leave the list only in the delete and get-attachment
		// handlers.
		CSMessage cs = new CSMessage();
		cs.iCmd = (int)GAMECMD.CMD_MAIL_DELETE;
		cs.csMailDelete = new CMD_MAIL_DELETE_CS();
		cs.csMailDelete.mailList.Add(this.mData.mailList[nowSelectIndex].strMailUUID);
		PBNetworkWrapper.SendData(cs);
	}

	public void OnOneKeyDel()
	{
		CSMessage cs = new CSMessage();
		cs.iCmd = (int)GAMECMD.CMD_MAIL_DELETE;
		cs.csMailDelete = new CMD_MAIL_DELETE_CS();
		for(int i = 0; i < mData.mailList.Count; i++)
		{
			// Only read mail without attachments is included, the same test isOneKeyDelActive
			// uses.
			if(mData.mailList[i].bHaveRead && (!IsAttachmentMail(mData.mailList[i])))
			{
				cs.csMailDelete.mailList.Add(mData.mailList[i].strMailUUID);
			}
		}
		PBNetworkWrapper.SendData(cs);
	}

	//删除选择按钮
	public void OnDelSelect()
	{
		int num = 0;
		CSMessage cs = new CSMessage();
		cs.iCmd = (int)GAMECMD.CMD_MAIL_DELETE;
		cs.csMailDelete = new CMD_MAIL_DELETE_CS();
		// Selection is read from the row scripts, not from mData, so it reflects what was ticked
		// since the last rebuild of the rows.
		for(int i = 0; i < mMailItemObjList.Count; i++)
		{
			if(mMailItemObjList[i].GetSelectState())
			{
				num += 1;
				cs.csMailDelete.mailList.Add(mMailItemObjList[i].GetMailUnitData().strMailUUID);
			}
		}
		PBNetworkWrapper.SendData(cs);
		// The request is sent whatever the count; a warning tip appears when nothing was ticked.
		if(num == 0)
		{
			SampleTipsSgl.GetInstance().Open(LocManager.GetInstance().GetText(enLanguage.KEY_MAIL_DEL_SELECT_TIP), null, 3f, TipsType.Warn);
		}
	}

	public void OnClose()
	{
	}

	public void OnCloseBackCall()
	{
		SetRedPoint();
		UIMailSgl.PopHidden();
	}

	void SetRedPoint()
	{
		// Any unread mail, or any mail with attachments, turns the red point on and stops the
		// scan. An empty list turns it off.
		for(int i = 0; i < mData.mailList.Count; i++)
		{
			if(!mData.mailList[i].bHaveRead || mData.mailList[i].szAttachment.Count>0)
			{
				GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, new EventArgs_Mail_RedNotice(){b = true});
				return;
			}
		}
		GlobalEventManager.GetInstance().SetEvent((int)GlobalEventDef.EVENT_MAIL_REDPOINT, new EventArgs_Mail_RedNotice(){b = false});
	}

	bool isOneKeyDelActive()
	{
		for(int i = 0; i < mData.mailList.Count; i++)
		{
			if(mData.mailList[i].bHaveRead && !IsAttachmentMail(mData.mailList[i]))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Linear search by UUID; returns -1 when the UUID is absent.
	/// </summary>
	int indexOfMail(string uuid)
	{
		for(int i = 0; i < mData.mailList.Count; i++)
		{
			if(mData.mailList[i].strMailUUID.Equals(uuid))
			{
				return i;
			}
		}
		return -1;
	}

	//全选选中邮件
	public void OnAllSelectClick()
	{
		for(int i = 0; i < mMailItemObjList.Count; i++)
		{
			mMailItemObjList[i].SetSelectBoxState(true);
		}
	}

	//已读选中邮件
	public void OnSelectReadClick()
	{
		for(int i = 0; i < mMailItemObjList.Count; i++)
		{
			mMailItemObjList[i].SetSelectReadState();
		}
	}

	//删除选中邮件
	public void OnDeleteMailClick()
	{
		
	}

	//判断该邮件(MailUnit)中是否带有附件
	public static bool IsAttachmentMail(MailUnit mail)
	{
		return mail.szAttachment.Count > 0 ? true : false;
	}

	//处理删除邮件通知
	void HandleMailDelEvent(int iEventID, object args)
	{
		EventArgs_Mail_Delete agr = args as EventArgs_Mail_Delete;
		for(int i = 0; i < agr.data.mailList.Count; i++)
		{
			// UUIDs not in the list give -1 and are skipped. The index is looked up again for each
			// UUID because earlier removals shift positions.
			int index = indexOfMail(agr.data.mailList[i]);
			if(index >= 0 && index < mData.mailList.Count)
			{
				this.mData.mailList.RemoveAt(index);
			}
		}
		// The selection is reset because removals can leave the old index past the end or on a
		// different mail.
		nowSelectIndex = -1;
		RefreshUI();
	}

	//处理获得邮件附件通知
	void HandleMailGetAttachEvent(int iEventID, object args)
	{
		EventArgs_Mail_GetAttachment agr = args as EventArgs_Mail_GetAttachment;
		int index = indexOfMail(agr.uuid);
		if(index >= 0 && index < mData.mailList.Count)
		{
			// Rewards are shown from the mail's attachment list before the mail is removed from
			// mData.
			UIRewardsShowSgl.GetInstance().Open(mData.mailList[index].szAttachment, string.Empty, string.Empty, HandleRewardOperaEvent);
			mData.mailList.RemoveAt(index);
		}

		nowSelectIndex = -1;
		RefreshUI();
	}

	//通过返回的奖励获取邮件直抵下的购买事件
	void HandleRewardOperaEvent(List<object> rewardList)
	{
		// Looks for a type 2 award whose item is a shop-type item with a shop entry and sends a
		// buy request for it. The break stops after the first request, so at most one is sent.
		for (int i = 0; i < rewardList.Count; i++)
		{
			if (rewardList[i] is GSProto.AwardUnit)
			{
				GSProto.AwardUnit award = rewardList[i] as GSProto.AwardUnit;

				if (award.iType == 2)
				{
					FenbeNex.ItemItem itemItem = ItemFactory.GetInstance().GetItem(award.iId, (GSProto.enAwardType)award.iType, 0) as FenbeNex.ItemItem;

					if (null != itemItem && itemItem.mItemType == (int)FenbeNex.Def.enItemType.ITEM_TYPE_SHOP)
					{
						FenbeNex.ShopItem shopItem = ShopFactory.GetInstance().GetShopItemByItemID(itemItem.mID);
						if (shopItem != null)
						{
							Actor actor = GameManager.GetInstance().GetActor();

							if (null != actor)
							{
								ShopSystem subSys = actor.GetSubSystem<ShopSystem>();
								if (null != subSys)
								{
									subSys.SendBuyShopItemRequest(shopItem.mID, 0);

									break;
								}
							}
						}
					}
				}
			}
		}
	}

	//处理OPEN邮件通知
	void HandleOpenMailEvent(int iEventID, object args)
	{
		EventArgs_Mail_Open agr = args as EventArgs_Mail_Open;
		Open(agr.data);
	}

	//MailUnit排序比较函数
	int mailCompare(MailUnit x, MailUnit y)
	{
		// The negated comparison puts newer send times first; equal times fall back to ascending
		// UUID, so the order is the same on every refresh.
		int result = -x.iSendSec.CompareTo(y.iSendSec);

		if (result == 0)
			result = x.strMailUUID.CompareTo(y.strMailUUID);

		return result;
	}
}
