/*
 * Per-coin positions. vTargetPos is the destination of the second flight.
 */
using UnityEngine;

public class UICommonGoldAnimationItemScript : MonoBehaviour {

	public Vector3 vStartPos = Vector3.zero;
	public Vector3 vTargetPos= Vector3.zero;
 
}
