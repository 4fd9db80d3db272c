using UnityEngine;

/// <summary>
/// Blocking block. It pulses once on Start and tags itself as Blocking.
/// </summary>
public class SceneBlocking : SceneBase
{
    // Use this for initialization
    void Start()
    {
        SetAnimator();
        mType = GSProto.enSceneItemType.enSceneItem_Blocking;
    }
}
