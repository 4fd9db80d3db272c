/*
 * Lists bag runes in a scrolling grid for the side panel. RefreshUI clears the grid, asks the rune
 * subsystem for items of the given type on the install script's current page, sorts them with
 * compare, and adds one item per entry wired to the caller's click callback. It then either snaps
 * the scroll view back to the top or, when not resetting, springs it back so it does not sit past
 * the end of a shorter list. OnGet sends a bag request with no payload.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class RightSideRuneBagScript : MonoBehaviour
{
	public UIPanel mSPanel;

	public UIGrid mGrid;

	public RuneInstallScript mRuneInstallScript;

	public RunePagesScript mRunePagesScript;

	public UILabel mNoItemDes;

	private Vector3 mGridInitPos;

	public GameObject mRightSideRuneBagItemPfb;

    void Start()
    {
        mGridInitPos = mGrid.transform.localPosition;
    }
    void OnDestroy()
    {
        mSPanel = null;
        mGrid = null;
        mRuneInstallScript = null;
        mRunePagesScript = null;
        mNoItemDes = null;
        mRightSideRuneBagItemPfb = null;
    }

	public void RefreshUI(RuneType type, RightSideRuneItemScript.OnItemClick c, bool isResetPos = false)
	{
		while (mGrid.transform.childCount > 0) 
		{
			Transform t = mGrid.GetChild(0);
			t.parent =null;
			GameObject.Destroy(t.gameObject);
		}

		System.Collections.Generic.List<GSProto.RuneItem> list=null;

		switch (type) 
		{
		case RuneType.RED:
		case RuneType.BLUE:
		case RuneType.GREEN:
		{
			list = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRightSideRuneItemList(type,mRuneInstallScript.pageId);
		}
			break;
		case RuneType.ALL:
		{
			list = LMMonoSignleton<GameManager>.GetInstance().GetActor().GetSubSystem<RuneSystem>().GetRightSideRuneItemList(type,mRuneInstallScript.pageId);
		}
			break;
		default:
			Debug.LogError("未知类型");
			break;
		}

		// The no-item text is shown only when nothing matches the type.
		mNoItemDes.gameObject.SetActive (list.Count <= 0);

		list.Sort (compare);

		for (int i = 0; i < list.Count; i++) 
		{
			GameObject go = NGUITools.AddChild (mGrid.gameObject, mRightSideRuneBagItemPfb);
			go.GetComponent<RightSideRuneItemScript> ().SetDisplay (list [i], c);
		}

		mGrid.Reposition ();

		if (isResetPos) 
		{
			// A running SpringPanel is turned off first so it does not pull the panel away from
			// the reset position.
			if (mSPanel.GetComponent<SpringPanel>() != null)
			{
				mSPanel.GetComponent<SpringPanel>().enabled = false;
			}

			mSPanel.transform.localPosition = new Vector3 (0, 10, 0);
			
			mSPanel.clipOffset = Vector2.zero;         
			
			isResetPos = false;			
		}
		else if (mGrid.transform.childCount >= 3) 
		{
			// off is content height minus view height: 5 cells of 100 in a 300-high view gives
			// 200, and a panel y above 200 springs back to 200. This runs only with 3 or more
			// children.
			float off = (mGrid.cellHeight * mGrid.transform.childCount ) -mSPanel.GetViewSize().y;
			if(mSPanel.transform.localPosition.y > off)
			{
							SpringPanel _ss = mSPanel.GetComponent<SpringPanel>();
							if(_ss != null)
							{
								_ss.target = new Vector3(0, off, 0);
								_ss.enabled = true;				
							}			               
			}
		}
	}

	public void OnGet()
	{
		//请求符文背包信息
		CSMessage msg = new CSMessage ();
		msg.iCmd = 11714;
		PBNetworkWrapper.SendData (msg, false);
	}

	/// <summary>
	/// Higher mQuilty comes first, then lower config mID. Items with no config go last, ordered
	/// among themselves by item id. For example, quality 4 precedes quality 3, and two quality-3
	/// runes with ids 7 and 12 come 7 then 12.
	/// </summary>
	private int compare(GSProto.RuneItem x,GSProto.RuneItem y)
	{
		FenbeNex.RuneItem xp = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(x.iRuneItemID);
		FenbeNex.RuneItem yp = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(y.iRuneItemID);

		if (xp == null || yp == null) {
			if (xp == yp) {
				return x.iRuneItemID.CompareTo(y.iRuneItemID);
			}
			return xp == null ? 1 : -1;
		}

		if (xp.mQuilty > yp.mQuilty) {
			return -1;
		}
		if (xp.mQuilty < yp.mQuilty) {
			return 1;
		}

		return xp.mID.CompareTo(yp.mID);
	}
}
