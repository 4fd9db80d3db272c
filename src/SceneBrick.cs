/*
 * A brick block: it runs the base setup, plays the scale stretch and tags itself as a brick.
 */
using UnityEngine;

public class SceneBrick : SceneBase
{
    public int ID = 0;
	// Use this for initialization
	void Awake () {
        base.Awake();
		SetAnimator();
        mType = GSProto.enSceneItemType.enSceneItem_Brick;
	}
}
