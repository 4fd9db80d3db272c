// Part of the stand-in for the NGUI plug-in: InvEquipment (the items worn, one per slot).
using UnityEngine;

public class InvEquipment : MonoBehaviour
{
	InvGameItem[] mItems;

	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		if (item != null && item.baseItem != null && item.baseItem.slot != slot) return item;
		if (mItems == null) mItems = new InvGameItem[(int)InvBaseItem.Slot._LastDoNotUse];
		int index = (int)slot - 1;
		if (index < 0 || index >= mItems.Length) return item;
		InvGameItem prev = mItems[index];
		// Unlike NGUI's InvEquipment, this stub only stores the item and attaches no model for it.
		mItems[index] = item;
		return prev;
	}

	public InvGameItem Equip(InvGameItem item)
	{
		if (item == null || item.baseItem == null) return item;
		return Replace(item.baseItem.slot, item);
	}

	public InvGameItem GetItem(InvBaseItem.Slot slot)
	{
		int index = (int)slot - 1;
		return mItems != null && index >= 0 && index < mItems.Length ? mItems[index] : null;
	}
}
