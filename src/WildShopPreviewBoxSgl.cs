/*
 * Owns the chest preview panel as a singleton. Open creates the panel once from a Resources prefab
 * under the UIRootCache object and passes it the shop ID, and Hidden tears it down by destroying
 * the singleton, which in turn destroys the panel.
 */
using UnityEngine;

public class WildShopPreviewBoxSgl : LMMonoSignleton<WildShopPreviewBoxSgl>
{
	private GameObject mPrefaObj;

	/// <summary>
	/// Resources path of the panel prefab, loaded on the first Open after each teardown.
	/// </summary>
	private string mPrefabPath = "UI/WildClient/ShopPreviewBox";

	public void Open(int iShopID)
	{
		GameObject gameObject = GameObject.Find("UIRootCache");
		if (gameObject != null)
		{
			// The panel is reused while it exists, so a repeated Open only refills it.
			if (mPrefaObj == null)
			{
				GameObject original = (GameObject)Resources.Load(mPrefabPath);
				mPrefaObj = NGUITools.AddChild(gameObject, original);
			}
			if (mPrefaObj != null)
			{
				WildShopPreviewBoxScript component = mPrefaObj.GetComponent<WildShopPreviewBoxScript>();
				if (component != null)
				{
					component.Open(iShopID);
				}
			}
		}
		else
		{
			Debug.LogError("rootObj is null!!!");
		}
	}

	private void OnDestroy()
	{
		if (mPrefaObj != null)
		{
			Object.Destroy(mPrefaObj);
		}
		mPrefaObj = null;
	}

	/// <summary>
	/// The no-create lookup means closing when nothing is open doesn't build a new singleton.
	/// </summary>
	public static void Hidden()
	{
		WildShopPreviewBoxSgl instanceWithoutCreate = LMMonoSignleton<WildShopPreviewBoxSgl>.GetInstanceWithoutCreate();
		if (instanceWithoutCreate != null)
		{
			Object.Destroy(instanceWithoutCreate.gameObject);
		}
	}

	/// <summary>
	/// Keeps the panel's active state in step with the singleton's.
	/// </summary>
	private void OnEnable()
	{
		if (mPrefaObj != null)
		{
			mPrefaObj.gameObject.SetActive(value: true);
		}
	}

	private void OnDisable()
	{
		if (mPrefaObj != null)
		{
			mPrefaObj.gameObject.SetActive(value: false);
		}
	}
}
