/*
 * A grass block: it runs the base setup, plays the scale stretch and tags itself as grass.
 */
using UnityEngine;

public class SceneGrass : SceneBase
{
	public int ID = 0;
	// Use this for initialization
	void Awake () {
        base.Awake();
		SetAnimator();
        mType = GSProto.enSceneItemType.enSceneItem_Grass;
	}
}
