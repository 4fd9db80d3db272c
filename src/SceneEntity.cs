using UnityEngine;
using GSProto;

/// <summary>
/// 场景实体
/// An object of the battle scene the server places (ball, supply, ...), made by
/// SceneEntityManager from the server's SceneEntityBase.
/// </summary>
public class SceneEntity : MonoBehaviour
{
    private SceneEntityBase mSceneEntityBase;

    public void SetData(SceneEntityBase sceneEntityBase)
    {
        mSceneEntityBase = sceneEntityBase;
        transform.position = new Vector3(sceneEntityBase.pos.x, sceneEntityBase.pos.y, sceneEntityBase.pos.z);
        transform.rotation = Quaternion.Euler(0.0f, sceneEntityBase.rotation, 0.0f);
    }

    /// <summary>
    /// The row id in the SceneEntity table.
    /// </summary>
    public int GetBaseID()
    {
        return mSceneEntityBase.iBaseID;
    }

    public int GetHandle()
    {
        return mSceneEntityBase.iHandle;
    }

    public Vector3 GetPos()
    {
        return transform.position;
    }
}
