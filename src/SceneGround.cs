using UnityEngine;

/// <summary>
/// Ground block. It pulses once on Start and tags itself as Ground.
/// </summary>
public class SceneGround : SceneBase
{
	public int ID = 0;
	// Use this for initialization
	void Start () {
		SetAnimator();
        mType = GSProto.enSceneItemType.enSceneItem_Ground;
	}
}
