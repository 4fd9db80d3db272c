using UnityEngine;

/// <summary>
/// Concrete implementation of an item equipment slot.
/// </summary>

[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	/// <summary>
	/// With no equipment the slot shows nothing, and Replace hands the item back so it is not lost.
	/// </summary>
	public InvEquipment equipment;
	public InvBaseItem.Slot slot;

	// Returns the item this slot is observing
	protected override InvGameItem observedItem { get { return equipment != null ? equipment.GetItem(slot) : null; } }

	// Implement a virtual function that will replace the item in the slot
	protected override InvGameItem Replace (InvGameItem item) { return (equipment != null) ? equipment.Replace(slot, item) : item; }
}
