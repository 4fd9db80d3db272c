/*
 * Fills a cell holding two live entries by passing one entry to each of its two child items.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class WildHLiveItemScript : LMBaseCellScript {

	public WildLiveItemScript mLive1;
	public WildLiveItemScript mLive2;

	public void SetDisPlay(LiveData liveData1,LiveData liveData2)
	{
		mLive1.SetDisPlay(liveData1);
		mLive2.SetDisPlay(liveData2);

	}

	private new void OnDestroy()
	{
		mLive1 = null;
		mLive2 = null;
	}
}
