/*
 * Caches the TrailRenderer and clears its trail whenever the object is re-enabled, so old trail
 * points don't show.
 */
using UnityEngine;

/// <summary>
/// 拖尾的TrailRenderer据说在active=true的情况下，会丢失事件清除一次
/// 目前使用这种方式解决
/// </summary>
public class TrailRendererReSetScript : MonoBehaviour {

	TrailRenderer mTrailRenderer;
	void Start () 
	{
		if(mTrailRenderer == null)
		{
			mTrailRenderer = GetComponent<TrailRenderer>();
		}
	}

	/// <summary>
	/// On the first enable this runs before Start, so the cache is still null and nothing is
	/// cleared.
	/// </summary>
	void OnEnable()
	{
		if(mTrailRenderer != null)
		{
			mTrailRenderer.Clear();	
		}
	}

	void OnDestroy()
	{
		mTrailRenderer = null;
	}
}
