/*
 * Spawns one scrolling label per message. Message i is copied from mBattleDMPrefab under row root
 * i, and its text is wrapped in a color tag and handed to a UIWatchDanmuItem.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIWatchDanmu : MonoBehaviour
{
    public GameObject mBattleDMPrefab;

    public GameObject[] mPrefabRoot;

    private void OnDestroy()
    {
        mBattleDMPrefab = null;

        for (int i = 0; i < mPrefabRoot.Length; i++)
        {
            mPrefabRoot[i] = null;
        }

        mPrefabRoot = null;
    }

    /// <summary>
    /// mPrefabRoot must have at least msgList.Count entries, because message i goes under
    /// mPrefabRoot[i].
    /// </summary>
    public void PushMessage(List<DMMessage> msgList)
    {
        if (msgList != null && msgList.Count > 0 && mPrefabRoot != null)
        {
            for (int i = 0; i < msgList.Count; i++)
            {
                GameObject localObj = mBattleDMPrefab;
                if (localObj != null)
                {
                    // Unlike UIBattleDM, the prefab itself is the AddChild template, so no
                    // temporary clone is made.
                    GameObject resultObj = NGUITools.AddChild(mPrefabRoot[i], localObj);
                    if (resultObj != null)
                    {
                        UIWatchDanmuItem item = resultObj.GetComponent<UIWatchDanmuItem>();
                        if (item != null)
                        {
                            string color_7 = LocManager.GetColorStr(enColorIndex.enColor_7);
                            string color_8 = LocManager.GetColorStr(enColorIndex.enColor_8);
                            string content = null;
                            content = $"{color_8}{msgList[i].mContent}[-]";
                            item.SetDisplay(content);
                        }
                    }
                }
            }
        }
    }
}
