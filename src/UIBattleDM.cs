/*
 * Shows one message at a time: PushMessage copies mBattleDMPrefab under mPrefabRoot and passes the
 * message text, wrapped in a color tag, to the copy's UIBattleDMItem, which scrolls the text and
 * then destroys itself.
 */
using UnityEngine;


public class UIBattleDM : MonoBehaviour
{
    public GameObject mBattleDMPrefab;

    public GameObject mPrefabRoot;

    private void OnDestroy()
    {
        mBattleDMPrefab = null;

        mPrefabRoot = null;
    }

    public void PushMessage(DMMessage msg)
    {
        if (msg != null && mPrefabRoot != null)
        {
            // The prefab is cloned first and that clone is the template for NGUITools.AddChild.
            // The temporary clone is then destroyed, so only the copy parented under mPrefabRoot
            // remains.
            GameObject localObj = GameObject.Instantiate(mBattleDMPrefab) as GameObject;
            if (localObj != null)
            {
                GameObject resultObj = NGUITools.AddChild(mPrefabRoot, localObj);
                GameObject.Destroy(localObj);
                if (resultObj != null)
                {
                    UIBattleDMItem item = resultObj.GetComponent<UIBattleDMItem>();
                    if (item != null)
                    {
                        string color_7 = LocManager.GetColorStr(enColorIndex.enColor_7);
                        string color_8 = LocManager.GetColorStr(enColorIndex.enColor_8);
                        string content = null;
                        // [-] closes the tag opened by color_8, so only the message text takes
                        // that color.
                        content = $"{color_8}{msg.mContent}[-]";
                        item.SetDisplay(content);
                    }
                }
            }
        }
        else
        {
            Debug.Log("DMMessage is null !!!!");
        }
    }
}
