/*
 * Drives the rune swap view: it shows the rune now in a slot beside a candidate picked from the
 * side bag, and sends a request to put the candidate into that slot. RefreshUI fills the bag with
 * runes of the old rune's type and passes RightSightItemClick as the click handler; that handler
 * stores the pick and calls RefreshUI again. OnRuneExchange then builds the message from the
 * stored pick, the install page id and the highlighted slot, and goes back to the page view.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class ExchangeRuneScript : MonoBehaviour
{
	public RuneInstallScript mRuneInstallScript;

	public RunePagesScript mRunePagesScript;

	public RuneShowScript mOldRuneShow;

	public RuneShowScript mNowRuneShow;

	public RightSideRuneBagScript mRightSideRuneBagScript;




    void OnDestroy()
    {
        mRuneInstallScript = null;
        mRunePagesScript = null;
        mOldRuneShow = null;
        mNowRuneShow = null;
        mRightSideRuneBagScript = null;
    }


	private GSProto.RuneItem mSelectItem;

	/// <summary>
	/// Kept across calls, so a refresh with oldRuneId 0, as from a bag click, still shows and
	/// filters by the rune first given.
	/// </summary>
	private int mOldRuneId;

	public void RefreshUI(int oldRuneId = 0, int nowRuneId = 0, bool isRsetPos = false)
	{
		if (oldRuneId > 0)
		{
			mOldRuneId = oldRuneId;
		}

		mOldRuneShow.RefreshUI (mOldRuneId);

		// Zero or less hides the candidate view and drops the pick, so OnRuneExchange refuses to
		// send until a new bag item is clicked.
		if (nowRuneId <= 0) 
		{
			mNowRuneShow.gameObject.SetActive (false);

			mSelectItem =null;
		}
		else
		{
			mNowRuneShow.gameObject.SetActive (true);

			mNowRuneShow.RefreshUI (nowRuneId);
		}

		// The bag is filtered by the type of the old rune, so only runes of the same type are
		// offered.
		mRightSideRuneBagScript.RefreshUI ((RuneType)LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mOldRuneId).mType, RightSightItemClick,isRsetPos);
	}

	public void OnRuneExchange()
	{
		if (mSelectItem == null || mSelectItem.iRuneItemID <= 0) 
		{
			Debug.LogError ("未选择");
			return;
		}

		//(同一页、同一槽子上换符文请求打包，payload为{"runeitembagid":value,"runepageid":value,"runeslotid":value})进行符文换装
		CSMessage msg = new CSMessage (); 
		msg.iCmd = 11711;
		{
			CMD_RUNE_ON_ITEM_CS cmd = new CMD_RUNE_ON_ITEM_CS ();

			cmd.iRunePageID = mRuneInstallScript.pageId;

			cmd.iRuneItemBagID =mSelectItem.iRuneItemBagID;

			cmd.iRuneSlotID = mRunePagesScript.highLightSlotId ;

			msg.csRuneOnItem = cmd;
		}

		PBNetworkWrapper.SendData(msg,false);

		// Goes back right after sending, without waiting for a reply.
		OnBack ();
	}

	public void RightSightItemClick(GSProto.RuneItem item)
	{
		mSelectItem = item;

		RefreshUI (0, item.iRuneItemID);
	}


	public void OnBack()
	{
		mRuneInstallScript.GoToPage ();
	}

}
