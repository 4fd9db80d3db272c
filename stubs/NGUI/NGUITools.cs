// Part of the stand-in for the NGUI plug-in: NGUITools (adding children and components, sounds).
using UnityEngine;

public static class NGUITools
{
	static AudioListener mListener;

	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = (GameObject)Object.Instantiate(prefab);
		if (go != null && parent != null)
		{
			Transform t = go.transform;
			t.parent = parent.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T AddMissingComponent<T>(this GameObject go) where T : Component
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		return comp;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		T comp = go.GetComponent<T>();
		for (Transform t = go.transform.parent; comp == null && t != null; t = t.parent)
		{
			T[] found = t.GetComponents<T>();
			if (found.Length > 0) comp = found[0];
		}
		return comp;
	}

	public static void DestroyChildren(Transform t)
	{
		while (t.childCount != 0)
		{
			Transform child = t.GetChild(0);
			child.parent = null;
			Object.Destroy(child.gameObject);
		}
	}

	// Both ends are included.
	public static int RandomRange(int min, int max)
	{
		if (min == max) return min;
		return Random.Range(min, max + 1);
	}

	public static AudioSource PlaySound(AudioClip clip)
	{
		if (clip == null) return null;
		if (mListener == null)
		{
			mListener = Object.FindObjectOfType<AudioListener>();
			if (mListener == null) mListener = new GameObject("Audio Listener").AddComponent<AudioListener>();
		}
		AudioSource source = mListener.GetComponent<AudioSource>();
		if (source == null) source = mListener.gameObject.AddComponent<AudioSource>();
		// Unlike NGUI, which scales by its global sound volume and skips playing when the listener
		// is disabled, this stub always plays at full volume.
		source.PlayOneShot(clip, 1f);
		return source;
	}
}
