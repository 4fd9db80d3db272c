/*
 * Hides its object on Awake and makes sure its first child carries a BulletHitScript.
 */
using UnityEngine;

public class SceneBullet : MonoBehaviour
{
    private BulletHitScript mBulletHit;
    private void Awake()
    {
        gameObject.SetActive(false);
        Transform tr = transform.GetChild(0);
        if (tr != null)
        {
            mBulletHit = tr.gameObject.AddMissingComponent<BulletHitScript>();
        }
    }

    void OnDestroy()
    {
        mBulletHit = null;
    }
}
