/*
 * Destroys the net-tip popup's singleton after the delay passed to SetDisplay.
 */
using UnityEngine;

public class UINetTips : MonoBehaviour
{
	private void WaitTime()
	{
		UINetTipsSgl.Hidden();
	}

	public void SetDisplay(float iTime)
	{
		// CancelInvoke drops any pending timer, so only the latest delay applies.
		base.CancelInvoke();
		base.Invoke("WaitTime", iTime);
	}

	private void OnDestroy()
	{
		base.CancelInvoke();
	}
}
