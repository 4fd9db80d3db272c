// Stand-in for the RapidBlurEffect image-effect script: keeps the blur settings; nothing is drawn here.
using UnityEngine;

public class RapidBlurEffect : MonoBehaviour
{
	public static int ChangeValue;
	public static float ChangeValue2;
	public static int ChangeValue3;
}
