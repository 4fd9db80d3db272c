/*
 * Builds a rune tip and reports its size. SetDisplay fills art, name and count from the rune table
 * and rebuilds one property row per entry of the rune's property string. It then resizes the
 * background sprite to the header height plus the grid height and places the header and the grid
 * around the centre. The AwardUnit overload wraps its id and value in a chest result and reuses
 * the same path.
 */
using UnityEngine;

public class RuneTipScript : MonoBehaviour
{
    public UITextureInfo mTxture;
    public UILabel mLblName;
    public UILabel mLblCount;

    public GameObject mTop;
    public UIGrid mGrid;
    public GameObject mLsItemPfb;

    GSProto.OpenChestResult mData;
	/// <summary>
	/// Header height above the property rows; it counts toward both the background height and the
	/// returned size.
	/// </summary>
	public int topPartHeight;

	void OnDestroy()
	{
		mTxture = null;
		mLblName = null;
		mLblCount = null;
		mLsItemPfb = null;
	}
	//return Vector2 size size
    public Vector2 SetDisplay(GSProto.OpenChestResult data)
    {
		mData = data;
		FenbeNex.RuneItem item = LMMonoSignleton<RuneFactory>.GetInstance().GetRuneItemByID(mData.iRuneItemID);

		mTxture.SetDisplay(item.mArtID,true);
        mLblName.text = LMMonoSignleton<LocManager>.GetInstance().GetText(item.mName);
        mLblCount.text = string.Format(LMMonoSignleton<LocManager>.GetInstance().GetText(enLanguage.KEY_RUNETIPS_COUNT),mData.iRuneItemCount);
        
        System.Collections.Generic.List<PropData> proplist = 
            LMMonoSignleton<RuneFactory>.GetInstance().CSVStringToPropDataList(item.mProperty);

        while(mGrid.transform.childCount > 0)
        {
            Transform trans = mGrid.transform.GetChild(0);
            // Destroy only takes effect at the end of the frame, so detaching the child first is
            // what lowers childCount; without it this loop would never end.
            trans.parent = null;
            GameObject.Destroy(trans.gameObject);
        }

        for(int i = 0;i<proplist.Count;i++)
        {
            GameObject go = NGUITools.AddChild(mGrid.gameObject,mLsItemPfb);
            RuneTipPropTextScript script = go.GetComponent<RuneTipPropTextScript>();
			script.SetDisplay(proplist[i].id,proplist[i].value);
        }
        mGrid.Reposition();
        //平铺计算
        int gridHeight = Mathf.CeilToInt(proplist.Count * mGrid.cellHeight);

        UISprite sp = base.gameObject.GetComponent<UISprite>();
        // The background keeps its width and becomes header + grid + 20 tall; with topPartHeight
        // 100 and gridHeight 90 that is 210.
        sp.SetDimensions(Mathf.CeilToInt(sp.localSize.x),topPartHeight + gridHeight + 20);

        Vector3 pos = mTop.transform.localPosition;
        // Integer division: gridHeight 90 puts the header at y 45.
        pos.y = gridHeight/2;
        mTop.transform.localPosition = pos;
        pos = mGrid.transform.localPosition;
        // With 100 and 90: (190)/2 = 95, minus 100, minus 15 gives -20, so the first row's centre
        // sits 20 below the middle.
        pos.y = (topPartHeight + gridHeight)/2  -  topPartHeight -mGrid.cellHeight/2;
        mGrid.transform.localPosition = pos;
        // The returned height leaves out the 20 units of padding added to the sprite.
        return new Vector2(sp.width,topPartHeight + gridHeight);
	}
    //return Vector2 size size
    public Vector2 SetDisplay(GSProto.AwardUnit data)
    {
        // The award id is read as a rune item id and its value as the count.
        GSProto.OpenChestResult result = new GSProto.OpenChestResult();
        result.iRuneItemID = data.iId;
        result.iRuneItemCount = data.iVal;
        return SetDisplay(result);
    }
}
