/*
 * Switches one kill star's filled sprite on or off.
 */
using UnityEngine;

//星星击杀
public class WildKillStarItemScript : MonoBehaviour
{
    public GameObject mSpriteFillObj;

    public void SetDisPlay(bool bIsFill)
    {
        mSpriteFillObj.SetActive(bIsFill);
    }

    void OnDestroy()
    {
        mSpriteFillObj = null;
    }
}
