// Part of the stand-in for the NGUI plug-in: UIDrawCall (its clipping modes).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, TextureMask, SoftClip, ConstrainButDontClip }
}
