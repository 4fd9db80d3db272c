using UnityEngine;

/// <summary>
/// Example script showing how to equip items programmatically.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// Item IDs of items that the player should start out with.
	/// </summary>

	public int[] itemIDs;

	/// <summary>
	/// Equip the specified items.
	/// </summary>

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			// Adds InvEquipment when it is missing, so the item IDs are never dropped.
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

            int qualityMaxIndex = 12;//缩小范围为了优化随机装备带蓝字灰字的概率
            for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];
				InvBaseItem template = InvDatabase.FindByID(itemID);

				if (template != null)
				{
					InvGameItem item = new InvGameItem(itemID, template);
					// The int Random.Range excludes its max, so quality is always 0 to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, qualityMaxIndex);
					item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
					eq.Equip(item);
                }
                else
				{
					Debug.LogWarning("Can't resolve the item ID of " + itemID);
				}
			}
		}
		// The component removes itself, so the starting items are equipped only once.
		Destroy(this);
	}
}
