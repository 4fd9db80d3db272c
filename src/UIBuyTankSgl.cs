/*
 * Owns the buy-tank window as a singleton: Open instantiates the window prefab from Resources
 * under the UIRootCache object once, registers it with UIRootCacheManager, then forwards the call
 * to UIBuyTankScript.Open. The instance follows this object's enabled state and is destroyed with
 * it.
 */
using UnityEngine;

public class UIBuyTankSgl : LMMonoSignleton<UIBuyTankSgl> 
{
	GameObject mPrefaObj;
	string mPrefabPath = "UI/SelectTank";

	public void Open(int iTankID, enSrcShop enType,bool isGetSkin = false,AdditionData data = null)
	{
		GameObject rootObj = GameObject.Find ("UIRootCache");
		if(null != rootObj)
		{
			if (null == mPrefaObj) {
				GameObject prefabObj = (GameObject)Resources.Load (mPrefabPath);
				mPrefaObj = NGUITools.AddChild (rootObj, prefabObj) as GameObject;
				// Runs only on first creation, so repeated Open calls do not push again.
				UIRootCacheManager.DoPush (new Func (enFuncName.enFuncName_BuyTank, gameObject, UIPriority.Default), true, UIPriority.Default);
			}

			UIBuyTankScript ss = mPrefaObj.GetComponent<UIBuyTankScript> ();
			if (null != ss) {
				ss.Open (iTankID, enType, isGetSkin, data);
			} 
		} else {
			Debug.LogError("rootObj is null!!!");
		}
	}

	void OnDestroy()
	{
		if (null != mPrefaObj) 
		{			
			Destroy (mPrefaObj);
		}
		mPrefaObj = null;
	}
		
	void OnEnable()
	{
		if (null != mPrefaObj) 
		{
			mPrefaObj.gameObject.SetActive (true);
		}
	}

	void OnDisable()
	{
		if (null != mPrefaObj) 
		{	
			mPrefaObj.gameObject.SetActive (false);
		}
	}

	public GameObject GetMessageBoxRoot ()
	{
		GameObject tmpMsgBoxRoot = null;
		if (null != mPrefaObj) {
			UIBuyTankScript ss = mPrefaObj.GetComponent<UIBuyTankScript> ();
			if (null != ss) {
				tmpMsgBoxRoot = ss.mRoot;
			}
		}
		return tmpMsgBoxRoot;
	}

	/// <summary>
	/// Destroying the singleton through Hidden triggers OnDestroy, which destroys the window
	/// instance.
	/// </summary>
	public static void PopHidden()
	{
		if (UIRootCacheManager.DoPop (enFuncName.enFuncName_BuyTank)) {
			Hidden ();
		}
	}

	public static void Hidden(){
		UIBuyTankSgl ss = UIBuyTankSgl.GetInstanceWithoutCreate ();
		if (null != ss) {
			GameObject.Destroy (ss.gameObject);
		}
	}
}
