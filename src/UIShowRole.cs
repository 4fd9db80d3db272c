/*
 * The back button pops the top UIRootCacheManager entry without checking the result and destroys
 * the role display singleton if one exists.
 */
using UnityEngine;

public class UIShowRole : MonoBehaviour
{
    public void OnBackEvnet()
    {
        UIRootCacheManager.DoPop();
        UIShowRoleSgl uiShowRoleSgl = LMMonoSignleton<UIShowRoleSgl>.GetInstanceWithoutCreate();
        if (uiShowRoleSgl != null)
        {
            GameObject.Destroy(uiShowRoleSgl.gameObject);
        }
    }
}
