// Part of the stand-in for the NGUI plug-in: UIAtlas (the sprite sheet a UISprite names its sprite in).
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
}
