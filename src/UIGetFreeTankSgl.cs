/*
 * Singleton that creates the GetFreeTank prefab under "UIRootCache" on first use and forwards
 * Open(id) to its UIGetFreeTank component. The singleton's enabled state is mirrored onto the
 * prefab, and destroying the singleton also destroys the prefab.
 */
using UnityEngine;
using FenbeNex;
using GSProto;

public class UIGetFreeTankSgl :LMMonoSignleton<UIGetFreeTankSgl>
{
	GameObject mPrefaObj;
	string mPrefabPath = "UI/GetFreeTank";
	public void Open(int iTankID)
	{
		GameObject obj = GameObject.Find ("UIRootCache");
		if (obj != null) {
			// The prefab is created once; later calls reuse the same instance and only call Open
			// again.
			if (mPrefaObj == null) {
				GameObject prefabObj = (GameObject)Resources.Load (mPrefabPath);
				mPrefaObj = NGUITools.AddChild (obj, prefabObj);
			}
			UIGetFreeTank getFreeTank = mPrefaObj.GetComponent<UIGetFreeTank> ();
			if (getFreeTank != null) {
				getFreeTank.Open (iTankID);
			}
		} else {
			Debug.LogError ("rootObj is null!!!");
		}
	}

	void OnDestroy()
	{
		if (mPrefaObj != null) {
			GameObject.Destroy (mPrefaObj);
		}
		mPrefaObj = null;
	}

	void OnEnable()
	{
		if (mPrefaObj != null) {
			mPrefaObj.gameObject.SetActive (true);
		}
	}

	void OnDisable()
	{
		if (mPrefaObj != null) {
			mPrefaObj.gameObject.SetActive (false);
		}
	}

	static public void Hidden()
	{
		UIGetFreeTankSgl gfSgl = LMMonoSignleton<UIGetFreeTankSgl>.GetInstanceWithoutCreate ();
		if (gfSgl != null) {
			// Destroying the singleton's object triggers its OnDestroy, which removes the prefab
			// too. Nothing happens when no instance is returned.
			GameObject.Destroy (gfSgl.gameObject);
		}
	}
}
