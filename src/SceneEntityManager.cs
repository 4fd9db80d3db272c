using System.Collections.Generic;
using UnityEngine;
using GSProto;

/// <summary>
/// 场景实体管理
/// The scene entities of the current battle, by the handle the server gives them. The model
/// comes from the SceneEntity bundle (mModel of the SceneEntity table).
/// </summary>
public class SceneEntityManager : LMMonoSignleton<SceneEntityManager>
{
    private List<SceneEntity> mSceneEntityList = new List<SceneEntity>();

    /// <summary>
    /// A new battle: the entities of the last one go.
    /// </summary>
    public void Initlize()
    {
        for (int i = 0; i < mSceneEntityList.Count; ++i)
        {
            if (mSceneEntityList[i] != null)
            {
                Destroy(mSceneEntityList[i].gameObject);
            }
        }
        mSceneEntityList.Clear();
    }

    public void AddSceneEntity(SceneEntityBase sceneEntityBase)
    {
        RemoveSceneEntity(sceneEntityBase.iHandle, null);

        GameObject prefab = null;
        FenbeNex.SceneEntityItem item = LMMonoSignleton<SkillFactory>.GetInstance().GetSceneEntityItem(sceneEntityBase.iBaseID);
        if (item != null)
        {
            prefab = AssetBundleMgr.GetAssetObject(enResType.enResType_SceneEntity, item.mModel) as GameObject;
        }
        GameObject obj = prefab != null ? (GameObject)Instantiate(prefab) : new GameObject("SceneEntity_" + sceneEntityBase.iBaseID);
        SceneEntity sceneEntity = obj.AddComponent<SceneEntity>();
        sceneEntity.SetData(sceneEntityBase);
        mSceneEntityList.Add(sceneEntity);
    }

    /// <summary>
    /// Removes the entity with the handle iHandle; delList is what the server sent with it.
    /// </summary>
    public void RemoveSceneEntity(int iHandle, List<SceneEntityBase> delList)
    {
        for (int i = mSceneEntityList.Count - 1; i >= 0; --i)
        {
            if (mSceneEntityList[i] == null)
            {
                mSceneEntityList.RemoveAt(i);
            }
            else if (mSceneEntityList[i].GetHandle() == iHandle)
            {
                Destroy(mSceneEntityList[i].gameObject);
                mSceneEntityList.RemoveAt(i);
            }
        }
    }

    public List<SceneEntity> GetAllSceneEntity()
    {
        return mSceneEntityList;
    }
}
