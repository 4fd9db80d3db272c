// Part of the stand-in for the NGUI plug-in: UISpriteAnimation (plays a sprite's frames).
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
	public bool isPlaying { get; private set; }

	public void Play() { isPlaying = true; }
}
