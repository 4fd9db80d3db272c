/*
 * When a collider named uv_xian enters the trigger, spawns the poison-cloud prefab as a child of
 * this object, starts it, and removes this object's BoxCollider.
 */
using UnityEngine;

public class PoisonCloundCheckScript : MonoBehaviour
{
    private PoisonCloundAnimationScript prefab;

    void Awake()
    {
        //毒烟的预制体
        prefab = Resources.Load<PoisonCloundAnimationScript>("duyun");
    }

    /**
     * 碰撞体触发器进入触发函数
    */
    void OnTriggerEnter(Collider collision)
    {
        if(collision.name == "uv_xian")
        {
            PoisonCloundAnimationScript temPoisonCloundAnimation = GameObject.Instantiate(prefab);
            if(temPoisonCloundAnimation != null)
            {
                // The cloud is attached to this object at its local origin, so it moves with this
                // object.
                temPoisonCloundAnimation.transform.parent = transform;
                temPoisonCloundAnimation.transform.localPosition = Vector3.zero;
                temPoisonCloundAnimation.Play();    //开启毒烟

                BoxCollider collider = gameObject.GetComponent<BoxCollider>();
                // Removing the BoxCollider stops further trigger events from it, so the cloud
                // appears at most once for that collider.
                Destroy(collider);      //每一次碰撞结束之后,碰撞体需要消除
            }

        }
     
    }

    void OnDestroy()
    {
        prefab = null;
    }
}
