/*
 * Scrolls the main texture of the mesh renderer at uSpeed and vSpeed units per second, and ties
 * its tiling to the object's X and Z scale.
 */
using UnityEngine;

public class UVMove : MonoBehaviour
{
	MeshRenderer mMeshRenderer;
    public float uSpeed = 10;
    public float vSpeed = 10;

	void Start ()
	{
		mMeshRenderer = GetComponent<MeshRenderer> ();
	}

    void Update()
	{
		// For example, speeds of 10 over a 0.02 s frame add (0.2, 0.2) to the offset.
		mMeshRenderer.material.SetTextureOffset("_MainTex", mMeshRenderer.material.mainTextureOffset + Time.deltaTime * new Vector2(uSpeed, vSpeed));
		mMeshRenderer.material.SetTextureScale ("_MainTex", new Vector2(transform.localScale.x, transform.localScale.z));
	}

    void OnDestroy()
    {
        mMeshRenderer = null;
    }
}
