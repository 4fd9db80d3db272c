/*
 * Shows a short stack of floating battle messages. Start subscribes to four GlobalEventManager
 * events (buff added, no bullet, level change, no item), and each handler turns its event into a
 * BuffEffectDesData for Put. Put creates an item from mNormalBuffDesPfb and lets it set its text
 * and tweens. It then moves the tracked older items up above the new one and inserts the new item
 * at the front of mItemList. Items destroy themselves when their fade ends, and clearDataList
 * removes those destroyed entries before the list is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBuffEffectDesScript : MonoBehaviour
{
    public GameObject mNormalBuffDesPfb;
	
	/// <summary>
	/// Caps how many items Put keeps tracking, the new one included; items trimmed off stay on
	/// screen but are no longer moved.
	/// </summary>
	public int mShowMaxCount;

	/// <summary>
	/// Newest first; may hold destroyed items until clearDataList runs.
	/// </summary>
	private List<UIBuffEffectDesItemScript> mItemList = new List<UIBuffEffectDesItemScript>();

    void OnDestroy()
    {
        mNormalBuffDesPfb = null;
        if (LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate() != null)
        {
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, new EventNotify(HandleAddBuffEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_TANK_NO_BULLET, new EventNotify(HandleNoBulletEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_LEVEL_CHANGE, new EventNotify(HandleLevelUpEvent));
            LMMonoSignleton<GlobalEventManager>.GetInstanceWithoutCreate().UnSubscribeEvent((int)GlobalEventDef.EVENT_ONBATTLE_NOITEM, new EventNotify(HandleNoItemEvent));
        }
    }

	// Use this for initialization
	void Start ()
    {
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_ADD_BUFF, new EventNotify(HandleAddBuffEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_TANK_NO_BULLET, new EventNotify(HandleNoBulletEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_BATTLEFIGHT_LEVEL_CHANGE, new EventNotify(HandleLevelUpEvent));
        LMMonoSignleton<GlobalEventManager>.GetInstance().SubscribeEvent((int)GlobalEventDef.EVENT_ONBATTLE_NOITEM, new EventNotify(HandleNoItemEvent));
    }

    private void HandleAddBuffEvent(int iEventID, object args)
    {
        // Each handler casts args to its own event's type, so a payload of any other type throws
        // InvalidCastException.
        EventArgs_TankAddBuff val = (EventArgs_TankAddBuff)args;
        Put(new BuffEffectDesData() { mType = BuffEffectDes.Buff, id = val.iBuffID });
    }

    private void HandleNoBulletEvent(int iEventID, object args)
    {
        EventArgs_NoBullet val = (EventArgs_NoBullet)args;
        Put(new BuffEffectDesData() { mType = BuffEffectDes.NoBullet });
    }

    private void HandleLevelUpEvent(int iEventID, object args)
    {
        EventArgs_BattleLevelChangeEvent val = (EventArgs_BattleLevelChangeEvent)args;
        FenbeNex.TankItem tankItem = LMMonoSignleton<TankFactory>.GetInstance().GetTankItem(val.iTankID);
        // mTipsID is a '#'-separated list of text ids, with one message per id: "12#34" puts 12
        // and then 34, so 34 ends up newest. A part that is not an integer makes int.Parse throw.
        if (tankItem != null && tankItem.mTipsID != string.Empty)
        {
            string[] t = tankItem.mTipsID.Split('#');
            for (int i = 0; i < t.Length; i++)
            {
                Put(new BuffEffectDesData() { mType = BuffEffectDes.LevelUp, iUpLevelDesID = int.Parse(t[i]) });
            }
        }
    }

    private void HandleNoItemEvent(int iEventID, object args)
    {
        EventArgs_OnBattleNoItem val = (EventArgs_OnBattleNoItem)args;
        Put(new BuffEffectDesData() { mType = BuffEffectDes.NoItem });
    }

	public void Put(BuffEffectDesData data)
	{
		clearDataList();
        switch (data.mType) {
            case BuffEffectDes.Buff:
            {
                // Buffs whose config sets isEffectShow to 0 are dropped; an id missing from the
                // config still goes on.
                if (LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(data.id) != null && LMMonoSignleton<BuffFactory>.GetInstance().GetBuffItem(data.id).isEffectShow == 0)
                {
                    return;
                }
            }
            break;
        }
        UIBuffEffectDesItemScript item = null;
        switch (data.mType)
        {
            case BuffEffectDes.Buff:
            case BuffEffectDes.NoBullet:
            case BuffEffectDes.LevelUp:
            case BuffEffectDes.NoItem:
                {
                    // All four known types share one prefab; any other type logs and returns
                    // before an item is created.
                    item = NGUITools.AddChild(gameObject, mNormalBuffDesPfb).GetComponent<UIBuffEffectDesItemScript>();
                }
                break;
            default:
                {
                    Debug.Log("未知类型");
                    return;
                }
        }

        item.SetDisplay(data);

        // Prunes again so the trim below counts only live items.
        clearDataList();
		
		// Removes the entry at index mShowMaxCount-1 until one slot is free for the new item: with
		// mShowMaxCount 3 and three old items, the oldest is dropped.
		while(mItemList.Count >= mShowMaxCount)
		{
			mItemList.RemoveAt(mShowMaxCount-1);
		}

		// Stacks the old items above the new one. Each is offset by half of both heights plus the
		// heights of the items below it, using integer division: a new height of 20 and old
		// heights of 20 and 30 give y 20 for the first and (20+30)/2+20 = 45 for the second.
		int iAddHeight = 0;
		for(int i=0; i<mItemList.Count; i++)
		{
			mItemList[i].transform.localPosition = new Vector3(0, (item.GetH()+mItemList[i].GetH())/2 + iAddHeight, 0);
			iAddHeight += mItemList[i].GetH();
		}

		// Appends a slot and shifts every entry one place back so the new item lands at index 0.
		mItemList.Add(null);

		for(int index = mItemList.Count-1; index >= 1 ; --index)
        {
			mItemList[index] = mItemList[index-1];
        }
		mItemList[0] = item;
	}

    private bool isSameDataShowing(BuffEffectDesData data)
    {
        clearDataList();
        switch (data.mType)
        {
            case BuffEffectDes.NoBullet:
                {
                    for (int i = 0; i < mItemList.Count; i++)
                    {
                        if (mItemList[i].mData.mType == data.mType)
                        {
                            return true;
                        }
                    }
                }
                break;

            case BuffEffectDes.Buff:
                {
                    for (int i = 0; i < mItemList.Count; i++)
                    {
                        if (mItemList[i].mData.mType == data.mType && mItemList[i].mData.id == data.id)
                        {
                            return true;
                        }
                    }
                }
                break;

            case BuffEffectDes.LevelUp:
                {
                    for (int i = 0; i < mItemList.Count; i++)
                    {
                        if (mItemList[i].mData.mType == data.mType && mItemList[i].mData.iUpLevelDesID == data.iUpLevelDesID)
                        {
                            return true;
                        }
                    }
                }
                break;

            case BuffEffectDes.NoItem:
                {
                    for (int i = 0; i < mItemList.Count; i++)
                    {
                        if (mItemList[i].mData.mType == data.mType)
                        {
                            return true;
                        }
                    }
                }
                break;
        }

        return false;
    }

	private void clearDataList()
	{
		for(int i = 0; i < mItemList.Count;)
		{
			// A destroyed Unity object compares equal to null here. i moves on only when the entry
			// is kept, so the element shifted into place by RemoveAt is still checked.
			if(mItemList[i] == null || mItemList[i].gameObject == null)
			{
				mItemList.RemoveAt(i);
			}
			else
			{
				i++;
			}
		}
	}
}

/// <summary>
/// One message request: id is read for Buff and iUpLevelDesID for LevelUp, while NoBullet and
/// NoItem need only the type.
/// </summary>
public class BuffEffectDesData
{
	public BuffEffectDes mType;
    public int id;
    public int iUpLevelDesID;

	public List<string> mStrs = new List<string>();
}
