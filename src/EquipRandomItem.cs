using UnityEngine;

/// <summary>
/// Example script showing how to equip a random item from the database.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Randomly select an item
		var items = InvDatabase.list[0].items;
		// Returning on an empty list keeps Random.Range(0, 0) from indexing an empty list.
		if (items.Count == 0) return;
        int maxSubType = 12;//缩小范围为了优化随机装备带蓝字灰字的概率
        int randomIndex = Random.Range(0, items.Count);
		InvBaseItem template = items[randomIndex];

		// Create a new item
		InvGameItem item = new InvGameItem(randomIndex, template);
		// Quality is picked from 0 to 11, the same range as in EquipItems.
		item.quality = (InvGameItem.Quality)Random.Range(0, maxSubType);
		item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);

		// Equip it
		equipment.Equip(item);
	}
}
