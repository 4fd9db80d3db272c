/*
 * Every frame, sets the color of each material on the attached skinned or plain mesh renderer to
 * mColor and, while mOpenShader is true, writes _TransVal as well. Set_TransVal only stores the
 * value, and Update applies it.
 */
using UnityEngine;

public class ModifyMaterialColor : MonoBehaviour
{
    public bool mOpenShader = false;

    private Material[] mMaterial;

	public Color mColor = Color.clear;
    private float _TransVal = 1;

    void Start()
	{
        if (mMaterial == null)
        {
            SkinnedMeshRenderer MeshRender = GetComponent<SkinnedMeshRenderer>();
            if (MeshRender != null)
                mMaterial = GetComponent<SkinnedMeshRenderer>().materials;
        }
		if(mMaterial == null)
		{
            MeshRenderer MeshRender = GetComponent<MeshRenderer>();
            if (MeshRender != null)
			    mMaterial = GetComponent<MeshRenderer>().materials;
		}

		// Start overwrites mColor with opaque white, replacing whatever was set in the inspector.
		mColor.a = 1.0f;
		mColor.r = 1.0f;
		mColor.g = 1.0f;
		mColor.b = 1.0f;
	}

	void OnDestroy()
	{
		mMaterial = null;
	}

    void Update()
    {
        // The renderer lookup repeats here while nothing has been found, so a renderer added after
        // Start is still picked up.
        if (mMaterial == null)
        {
            SkinnedMeshRenderer MeshRender = GetComponent<SkinnedMeshRenderer>();
            if (MeshRender != null)
                mMaterial = GetComponent<SkinnedMeshRenderer>().materials;
        }
        if (mMaterial == null)
        {
            MeshRenderer MeshRender = GetComponent<MeshRenderer>();
            if (MeshRender != null)
                mMaterial = GetComponent<MeshRenderer>().materials;
        }
        if (mMaterial != null)
        {
            for (int i = 0; i < mMaterial.Length; ++i)
            {
                mMaterial[i].color = mColor;
                // _TransVal is written only while mOpenShader is true; otherwise Set_TransVal has
                // no visible effect.
                if(mOpenShader)
                    mMaterial[i].SetFloat("_TransVal", _TransVal);
            }
        }
    }
	
    public void Set_TransVal(float fTransVal)
    {
        _TransVal = fTransVal;
    }
}
