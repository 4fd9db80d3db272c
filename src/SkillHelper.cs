using UnityEngine;

/// <summary>
/// 技能挂点
/// Sits on a tank model; finds the child object a skill effect hangs on by its name.
/// </summary>
public class SkillHelper : MonoBehaviour
{
    /// <summary>
    /// The child named strName anywhere below this object, or this object itself when there is
    /// none.
    /// </summary>
    public GameObject GetHangRootObj(string strName)
    {
        Transform hangRoot = FindChild(transform, strName);
        return hangRoot != null ? hangRoot.gameObject : gameObject;
    }

    private static Transform FindChild(Transform parent, string strName)
    {
        for (int i = 0; i < parent.childCount; ++i)
        {
            Transform child = parent.GetChild(i);
            if (child.name == strName)
            {
                return child;
            }
            Transform found = FindChild(child, strName);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }
}
