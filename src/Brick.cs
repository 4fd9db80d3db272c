/*
 * Adds this object to the shared octree at Start, using its renderer bounds, and removes it on
 * destroy, so octree queries see it only while it exists.
 */
using UnityEngine;

public class Brick : MonoBehaviour, ICollision
{
    public bool mDestroyable;
    public int mBulletCrossMask = 0;

    void Awake()
    {
        
    }

    public Bounds GetBounds()
    {
        Bounds bound = GetComponent<Renderer>().bounds;
        // Keeps the renderer's x and y extent but forces the depth to 1, whatever its real z size.
        bound = new Bounds(bound.center, new Vector3(bound.size.x, bound.size.y, 1));
        return bound;
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }

    void Start()
    {
        OctreeGameObjectManager.GetOctree().Add(this, GetBounds());
    }

    void OnDestroy()
    {
        OctreeGameObjectManager.GetOctree().Remove(this);
    }
}
