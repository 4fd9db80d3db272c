/*
 * Shows the summed level and the combined property list for one rune page. RefreshUI reads both
 * from the rune subsystem, rebuilds one text row per property under the grid, shows the empty
 * description when the list is empty, and scrolls the panel back to its start.
 */
using UnityEngine;
using System.Collections.Generic;
using FenbeNex;

public class PageRuneTotalScript : MonoBehaviour {

	public RunePagesScript mRunePagesScript;

	public UIPanel mSPanel;

	public UILabel mLblSumLevel;

	public UIGrid mGrid;

	public UILabel mDes;

	public GameObject mTxtPfb;




    void OnDestroy()
    {
        mRunePagesScript = null;
        mSPanel = null;
        mLblSumLevel = null;
        mGrid = null;
        mTxtPfb = null;
    }


	public void RefreshUI(int pageId)
	{
		RuneSystem system = LMMonoSignleton<GameManager>.GetInstance ().GetActor ().GetSubSystem<RuneSystem> ();

		mLblSumLevel.text = "" + system.GetSumLevel (pageId);

		// Each child is detached before Destroy so childCount drops at once; Destroy only takes
		// effect at frame end, so without the detach this loop would never end.
		while (mGrid.transform.childCount > 0) 
		{
			Transform t = mGrid.GetChild(0);
			t.parent =null;
			GameObject.Destroy(t.gameObject);
		}

		List<PropData> list = system.GetRuneTotalProp (pageId);

		mDes.gameObject.SetActive (list.Count <= 0);

		for (int i = 0; i < list.Count; i++) 
		{
			GameObject go = NGUITools.AddChild(mGrid.gameObject,mTxtPfb);
			go.GetComponent<RuneZonePropTextScript>().SetDisplay(list[i].id,list[i].value,false);
		}

		mGrid.Reposition ();

		// Together with zeroing clipOffset, this puts the scroll view back at its top.
		mSPanel.transform.localPosition = new Vector3 (0, 10, 0);

		mSPanel.clipOffset = Vector2.zero;
	}

	public void Down()
	{
		mRunePagesScript.OneKeyDown ();
	}

	public void OpenPackage()
	{
		Debug.LogError ("baoguo");
	}
}
