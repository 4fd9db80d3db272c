/*
 * Places a rune tip next to the last touch or click. RefreshUI keeps the latest non-null data and
 * lets RuneTipScript lay out either a chest result or a rune award unit, which returns the tip's
 * size. SetPos then moves the root to the event point. It shifts the root by half that size plus a
 * finger margin, toward whichever side and vertical direction has room.
 */
using UnityEngine;
using System;
using FenbeNex;

public class CommonTipScript : MonoBehaviour 
{
    public UIWidget mRoot;
    public RuneTipScript runeTipScript;
	Type type;
	object mData;
	/// <summary>
	/// Margin kept between the finger and the tip on each axis.
	/// </summary>
	int fingerSize = 30 ;
	void OnDestroy()
	{
		mRoot = null;
		runeTipScript = null;
	}

    public void RefreshUI(object data = null)
    {
		// A null argument reuses the stored data, so calling with no data shows the last tip
		// again.
		if(data != null)
		{
			mData = data;
		}
		// Default size used for placement when the data type is not recognized.
		Vector2 ofst = new Vector2(200,200);
		if(mData is GSProto.OpenChestResult)
		{			
			type = typeof(GSProto.OpenChestResult);
			GSProto.OpenChestResult rune = mData as GSProto.OpenChestResult;
			ofst = runeTipScript.SetDisplay(rune);
		}
		else if(mData is GSProto.AwardUnit)
		{
			type = typeof(GSProto.AwardUnit);
			GSProto.AwardUnit award = mData as GSProto.AwardUnit;
			GSProto.enAwardType iType = (GSProto.enAwardType)award.iType;
			switch(iType)
			{
				case GSProto.enAwardType.enAwardType_Rune:
					ofst = runeTipScript.SetDisplay(award);
					break;
				default:
					Debug.LogError("未能识别的类型");
					break;
			}
		}
		else
		{
			Debug.LogError("未能识别的类型");
		}
		SetPos(ofst);
    }
    void SetPos(Vector2 ofst)
    {
		mRoot.transform.position = UICamera.currentCamera.ScreenToWorldPoint(UICamera.lastEventPosition);
		// Example: with ofst.x 200 and fingerSize 30, the tip moves left by 130 when the touch x
		// is within 230 of the right screen edge; otherwise it moves right by 130.
		if(UICamera.lastEventPosition.x + ofst.x + fingerSize > Screen.width)
		{
			Vector3 pos = mRoot.transform.localPosition;
			pos.x -= (ofst.x/2 + fingerSize);
			mRoot.transform.localPosition = pos;
		}
		else
		{
			Vector3 pos = mRoot.transform.localPosition;
			pos.x += (ofst.x/2 + fingerSize);
			mRoot.transform.localPosition = pos;
		}

		// Screen y grows upward, so a touch near the bottom pushes the tip up; otherwise the tip
		// hangs below the touch.
		if(UICamera.lastEventPosition.y < ofst.y + fingerSize)
		{
			Vector3 pos = mRoot.transform.localPosition;
			pos.y += (ofst.y/2 + fingerSize);
			mRoot.transform.localPosition = pos;
		}
		else
		{
			Vector3 pos = mRoot.transform.localPosition;
			pos.y -= (ofst.y/2 + fingerSize);
			mRoot.transform.localPosition = pos;
		}
    }
}
