/*
 * Holds the rune slot units of a page and answers lookups by slot id, either for a slot's drawn
 * state or to set the single highlighted slot. It also has editor context-menu tools: one rebuilds
 * the unit array from child objects and gives each unit its slot id and parent script, two copy
 * unit positions to and from a saved array, and one mirrors units 0–9 across the x axis onto units
 * 20–29.
 */
using FenbeNex;
using UnityEngine;

public class RunePosScript : MonoBehaviour
{
    public PageRuneUnitScript[] mUnits;
    public UnityEngine.Vector3[] mPoss;
    public int[] mSlotIds;

    private void OnDestroy()
    {
        for (var i = 0; i < mUnits.Length; i++)
        {
            mUnits[i] = null;
        }
        mUnits = null;
    }

    /// <summary>
    /// Every unit gets a call, so turning on the matching unit also turns off the rest. An id that
    /// matches nothing clears all highlights.
    /// </summary>
    public void SetHighLight(int highLightId)
    {
        for (int i = 0; i < mUnits.Length; i++)
        {
            mUnits[i].SetHighLight(mUnits[i].slotid == highLightId);
        }
    }

    /// <summary>
    /// Returns None for an id that no unit has, so callers can treat unknown ids as not selectable.
    /// </summary>
    public SlotState GetSlotState(int slotId)
    {
        for (int i = 0; i < mUnits.Length; i++)
        {
            if (mUnits[i].slotid == slotId) return mUnits[i].state;
        }
        return SlotState.None;
    }

    [ContextMenu("查找所有Obj并添加引用，并初始化slotId，并添加父节点引用")]
    public void FindUnitObj()
    {
        mUnits = new PageRuneUnitScript[gameObject.transform.childCount];
        for (int i = 0; i < gameObject.transform.childCount; i++)
        {
            mUnits[i] = gameObject.transform.GetChild(i).gameObject.GetComponent<PageRuneUnitScript>();
            mUnits[i].slotid = mSlotIds[i];
            mUnits[i].mRunePagesScript = gameObject.transform.parent.GetComponent<RunePagesScript>();
        }
    }

    [ContextMenu("载入已存的坐标")]
    public void LoadPos()
    {
        for (int i = 0; i < mUnits.Length; i++)
        {
            mUnits[i].transform.localPosition = mPoss[i];
        }
    }

    [ContextMenu("保存当前坐标")]
    public void SavePos()
    {
        for (int i = 0; i < mUnits.Length; i++)
        {
            mPoss[i] = mUnits[i].transform.localPosition;
        }
    }

    [ContextMenu("对称")]
    public void P()
    {
        for (int i = 20; i < 30; i++)
        {
            Vector3 not = mUnits[i - 20].transform.localPosition;
            not.x = -not.x;
            mUnits[i].transform.localPosition = not;
        }
    }
}
