using UnityEngine;

/// <summary>
/// Guide arrow on the player's tank in the offline guide battle; once opened it turns towards
/// mTargetObj every frame.
/// </summary>
public class OfflineGuide : MonoBehaviour
{
    public GameObject mTargetObj;
    private bool mOpen = false;

    public void SetOpenGuide()
    {
        mOpen = true;
    }

    void Update()
    {
        if (mOpen && mTargetObj != null)
        {
            Vector3 dir = mTargetObj.transform.position - transform.position;
            dir.y = 0;
            if (dir != Vector3.zero)
            {
                transform.rotation = Quaternion.LookRotation(dir);
            }
        }
    }
}
