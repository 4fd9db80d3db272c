/*
 * Shows the room list. SetDisplay copies the rooms into its own list, clears the container, and
 * stacks one row per room downward by each row's height. A fixed set of placeholder objects fills
 * the slots beyond the room count, and all placeholders show when the list is empty.
 * BattleGameItem turns a server room entry into the fields a row displays.
 */
using System.Collections.Generic;
using UnityEngine;
using GSProto;

public class UIGameList : MonoBehaviour
{
    public GameObject mItem;
    public GameObject mContainer;
    public GameObject[] mDisplay;
    /// <summary>
    /// Own copy of the last list, so later changes to the caller's list don't alter it.
    /// </summary>
    List<BattleGameItem> mBattleGameItemList = new List<BattleGameItem>();

    void OnDestroy()
    {
        mItem = null;
        mContainer = null;
        for (int i = 0; i < mDisplay.Length;i++)
        {
            mDisplay[i] = null;
        }
        mDisplay = null;
    }

    void Start()
    {
    }

    public void SetDisplay(List<BattleGameItem> list)
    {
        // A null list leaves the current rows and placeholders untouched.
        if (list != null)
        {
            if (list.Count > 0)
            {
                for (int i = 0; i < mDisplay.Length; i++)
                {
                    // Example: with 3 placeholders and 2 rooms, the first two are hidden and the
                    // third is shown.
                    if (i < list.Count)
                    {
                        mDisplay[i].SetActive(false);
                    }
                    else
                    {
                        mDisplay[i].SetActive(true);
                    }
                }
                mBattleGameItemList.Clear();
                mBattleGameItemList.AddRange(list);
                Reset();
                SetData();
            }
            else//房间列表为空
            {
                mBattleGameItemList.Clear();
                Reset();
                //重置“正在创建状态”
                for (int i = 0; i < mDisplay.Length; i++)
                {
                    mDisplay[i].SetActive(true);
                }
            }
        }
    }

    void Reset()
    {
        for (int i = 0; i < mContainer.transform.childCount; ++i)
        {
            GameObject go = mContainer.transform.GetChild(i).gameObject;
            if (go != null)
            {
                // Destroy is deferred to the end of the frame, so childCount stays fixed during
                // the loop and every old child is removed; the rows SetData adds afterwards are
                // kept.
                GameObject.Destroy(go);
            }
        }
    }

    void SetData()
    {
        float localPosition = 0;
        for (int i = 0; i < mBattleGameItemList.Count; i++)
        {
            GameObject item = NGUITools.AddChild(mContainer, mItem);
            if (item != null)
            {
                item.SetActive(true);
                // Each row sits below the previous one: 60-unit rows land at y 0, -60, -120.
                item.transform.localPosition = new Vector3(0, -localPosition, 0);
                UIGameListItem script = item.GetComponent<UIGameListItem>();
                if (script != null)
                {
                    script.mIndex = i;
                    script.SetDisplay(mBattleGameItemList[i]);
                    // A row without UIGameListItem adds no height, so the next row lands on top of
                    // it.
                    localPosition += script.GetHeight();
                }
            }
        }
    }
}

public class BattleGameItem
{
    public int mBattleID = 0;
    public string mBattleName;
    public int mBattleType = 0;
    public bool mIsLock = false;
    public string mPassword;
    public bool mIsInGame = false;
    public int mLeftSecond = 0;

    public BattleGameItem(RoomListItem roomListItem)
    {
        mBattleID = roomListItem.iRoomID;
        mBattleName = roomListItem.strRoomName;
        mBattleType = roomListItem.iRule;
        mIsLock = roomListItem.bRequirePassWD;
        mIsInGame = roomListItem.bInGame;
        mLeftSecond = roomListItem.iLeftSecond;
        // The numeric password is stored as its decimal string.
        mPassword = roomListItem.iPassWD.ToString();
    }

}
