using UnityEngine;

/// <summary>
/// Concrete implementation of an item storage slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Storage Slot")]
public class UIStorageSlot : UIItemSlot
{
	public UIItemStorage storage;
	public int slot = 0;

	// Returns the item this slot is observing
	protected override InvGameItem observedItem { get { return storage != null ? storage.GetItem(slot) : null; } }

	// Implement a virtual function that will replace the item in the slot
	protected override InvGameItem Replace (InvGameItem item) 
    {
        // With no storage the item is returned unchanged, so the dragged item stays with the
        // caller.
        return (storage != null) ? storage.Replace(slot, item) : item; 
    }
}
