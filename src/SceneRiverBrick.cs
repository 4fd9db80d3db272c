using UnityEngine;

/// <summary>
/// River brick block. It pulses on Start and tags itself as RiverBrick.
/// </summary>
public class SceneRiverBrick : SceneBase
{
	// Use this for initialization
	void Start()
	{
		SetAnimator();
        mType = GSProto.enSceneItemType.enSceneItem_RiverBrick;
	}
}
