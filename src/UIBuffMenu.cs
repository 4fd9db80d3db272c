/*
 * Rebuilds the local player's buff bar. It hides every slot, then keeps only list entries that
 * have a config with a mini icon and an index within the slot count. It fills slots in that order
 * and shifts the bar left by 28 per shown buff. While filtering it also counts down each kept
 * buff's remaining time by the frame delta in milliseconds, so those timers advance only when
 * SetDisplay runs.
 */
using UnityEngine;
using FenbeNex;
using GSProto;
using System.Collections.Generic;
//显示Buff列表
public class UIBuffMenu : MonoBehaviour {
    public UIBuffItem[] mUIBuffItemArray;
    private List<BuffItem> mCache = new List<BuffItem>();
    private List<BuffInfo> mCacheInfo = new List<BuffInfo>();

    void OnDestroy()
    {
        for (int i = 0; i < mUIBuffItemArray.Length; i++)
        {
            mUIBuffItemArray[i] = null;
        }
        mUIBuffItemArray = null;
        mCache.Clear();
        mCache = null;
        mCacheInfo.Clear();
        mCacheInfo = null;
    }
    public void SetDisplay()
    {
        TankActor tankActor = TankActorManager.GetLocalPlayer();
        if (tankActor != null)
        {
            for (int i = 0; i < mUIBuffItemArray.Length; i++)
            {
                if (mUIBuffItemArray[i].gameObject.activeSelf)
                {
                    mUIBuffItemArray[i].gameObject.SetActive(false);
                }
            }
            List<BuffInfo> list = tankActor.GetPlayerBuffList();
            if (list != null != false)
            {
                mCache.Clear();
                mCacheInfo.Clear();
                if (list.Count > 0)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        BuffItem buffItem = BuffFactory.GetInstance().GetBuffItem(list[i].iBuffID);
                        if (buffItem != null)
                        {
                            // i is the position in the player's list, so a buff past the slot
                            // count is dropped even when earlier buffs were filtered out.
                            if (i < mUIBuffItemArray.Length)
                            {
                                if (buffItem.mMiniIcon != null && buffItem.mMiniIcon.Length > 0)
                                {
                                    mCache.Add(buffItem);
                                    mCacheInfo.Add(list[i]);
                                    if (list[i].iLeftTime > 0)
                                    {
                                        // Only kept buffs are decremented, and only while
                                        // positive. Example: a 16 ms frame turns 5000 into 4984.
                                        list[i].iLeftTime -= (int)(1000 * Time.deltaTime);
                                    }
                                }
                            }
                        }
                        else
                        {
                            Debug.Log("No Config Buff : " + list[i].iBuffID);
                        }
                    }
                }
            }

            for (int i = 0; i < mCache.Count; i++)
            {
                if (!mUIBuffItemArray[i].gameObject.activeSelf)
                {
                    mUIBuffItemArray[i].gameObject.SetActive(true);
                }
                // The two caches are filled together, so index i pairs a config with its live
                // info. They are cleared only for a non-null list, so a null list shows the
                // previous entries again.
                mUIBuffItemArray[i].SetDisplay(mCache[i].mMiniIcon, mCacheInfo[i].iLeftTime, mCacheInfo[i].iOverlap, ProcessCSVBuffTime(mCache[i].mTime));
            }
            //Pos
            this.transform.transform.localPosition = new Vector3(159 - mCache.Count * 28
                , this.transform.transform.localPosition.y, this.transform.transform.localPosition.z);
        }
        return;
    }
    private int ProcessCSVBuffTime(string s)
    {
        // Reads the leading number of a config time string. Empty gives 0, "5000#2" gives 5000 and
        // "3000" gives 3000; any other text makes int.Parse throw.
        if (s.Equals(string.Empty))
        {
            return 0;
        }
        if (s.Contains("#"))
        {
            return int.Parse(s.Substring(0, s.IndexOf("#")));
        }
        return int.Parse(s);
    }
}
