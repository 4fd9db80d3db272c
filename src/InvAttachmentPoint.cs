using UnityEngine;

/// <summary>
/// Attach this script to an empty game object, then attach that game object to the bone or node in the model.
/// Whenever you equip a weapon or armor, it will get attached to this game object.
/// </summary>

[AddComponentMenu("NGUI/Examples/Item Attachment Point")]
public class InvAttachmentPoint : MonoBehaviour
{
	public InvBaseItem.Slot slot;
	GameObject mPrefab;
	GameObject mChild;

	public GameObject Attach (GameObject prefab)
	{
		// Attaching the same prefab again keeps the current instance instead of recreating it.
		if (mPrefab != prefab)
		{
			mPrefab = prefab;

			if (mChild != null)
			{
				Destroy(mChild);
			}

			// A null prefab only removes the current model.
			if (mPrefab != null)
			{
				Transform t = transform;
				mChild = (GameObject)Instantiate(mPrefab, t.position, t.rotation);
				Transform ct = mChild.transform;
				ct.parent = t;
				// Local values are reset after parenting so the model sits exactly on the bone at
				// unit scale.
				ct.localPosition = Vector3.zero;
				ct.localRotation = Quaternion.identity;
				ct.localScale = Vector3.one;
			}
		}
		return mChild;
	}
}
