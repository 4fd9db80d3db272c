/*
 * Fades an object out: the materials of its skinned or plain mesh renderer get _DissolveThreshold,
 * counted down from 1 by frame time in each Update until it reaches zero.
 */
using UnityEngine;

public class DissolveEffectPlay : MonoBehaviour
{
	private Material[] mMaterials;

	private float mDissolveThreshold = 1.0f;

	void Awake()
	{
		if (mMaterials == null)
		{
			SkinnedMeshRenderer MeshRender = GetComponent<SkinnedMeshRenderer>();
			if (MeshRender != null)
				mMaterials = GetComponent<SkinnedMeshRenderer>().materials;
		}
		if (mMaterials == null)
		{
			MeshRenderer MeshRender = GetComponent<MeshRenderer>();
			if (MeshRender != null)
				mMaterials = GetComponent<MeshRenderer>().materials;
		}
		mDissolveThreshold = 1.0f;
	}

	void OnDestroy()
	{
		if (mMaterials != null)
		{
			for (int i = 0; i < mMaterials.Length; ++i)
			{
				mMaterials[i] = null;
			}
		}
		mMaterials = null;
	}

	void Update()
	{
		if (mMaterials != null && mDissolveThreshold > 0.0f)
		{
			for (int i = 0; i < mMaterials.Length; ++i)
			{
				mMaterials[i].SetFloat("_DissolveThreshold", mDissolveThreshold);
			}
			// At 60 fps each frame subtracts about 0.0167, so the countdown lasts about one
			// second; the last value written stays above zero.
			mDissolveThreshold -= Time.deltaTime;
		}
	}
}
