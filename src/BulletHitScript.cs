/*
 * Turns the attached sphere collider into a small trigger. When a grass scene item enters it, that
 * item's scale tween replays from its start.
 */
using UnityEngine;

public class BulletHitScript : MonoBehaviour
{
    void Start()
    {   
        SphereCollider sc = GetComponent<SphereCollider>();
        if (sc != null)
        {
            sc.radius = 0.2f;
            sc.isTrigger = true;
        }
    }

    void OnTriggerEnter(Collider collision)
    {
        SceneBase sb = collision.GetComponent<SceneBase>();
        if (sb != null && sb.mType == GSProto.enSceneItemType.enSceneItem_Grass)
        {
            TweenScale ts = sb.GetTweenScale();
            if (ts != null)
            {
                ts.enabled = true;
                // Resetting first lets a tween that already finished restart from the beginning
                // instead of staying at its end.
                ts.ResetToBeginning();
                ts.PlayForward();
            }
        }
    }

    System.Collections.IEnumerator ReleaseBombEffect(GameObject effect, float time)
    {
        yield return new WaitForSeconds(time);

        if (effect == null)
            yield break;

        TankActorManager.ReleaseObj(effect);
    }
}
