/*
 * Raises the sortingOrder of every Renderer in this hierarchy by sortOrder when the object starts,
 * and offers context-menu commands to add the offset again or set it outright.
 */
using UnityEngine;

/**
 * 该脚本用于给已经制作好的特效进行属性赋值
*/


public class LMParticlSortOrderScript : MonoBehaviour
{
    public int sortOrder;               //排序值
    public int sortLayerID;             //层级ID
    /**
    * 是否是粒子系统层
    */
    public bool isParticleLayer;      

    void Start()
    {
        AddSortOrder(this.gameObject.transform);
    }

    [ContextMenu("Execute_set")]
    public void DoSetSortOrder()
    {
        SetSortOrder(this.gameObject.transform);
    }

    [ContextMenu("Execute")]
    public void DoAddSortOrder()
    {
        AddSortOrder(this.gameObject.transform);
    }

    private void AddSortOrder(Transform transform)
    {
        if (transform.GetComponent<Renderer>() != null)
        {
            Renderer particle = transform.GetComponent<Renderer>();
            // The offset is added on top of the current value: order 2 with sortOrder 3 becomes 5,
            // and running Execute again makes it 8.
            transform.GetComponent<Renderer>().sortingOrder += sortOrder;
        }
        // Recursion covers every descendant, not just direct children.
        for (int i = 0; i < transform.childCount; ++i)
        {
            AddSortOrder(transform.GetChild(i));
        }
    }

    private void SetSortOrder(Transform transform)
    {
        if (transform.GetComponent<Renderer>() != null)
        {
            Renderer particle = transform.GetComponent<Renderer>();
            // Unlike AddSortOrder, this assigns the value and affects only this object's own
            // Renderer, not its children.
            transform.GetComponent<Renderer>().sortingOrder = sortOrder;
        }
    }
}
