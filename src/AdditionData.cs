/*
 * Pairs an id with a shop item type, which defaults to skin.
 */
using UnityEngine;

public class AdditionData
{
	public int iID;

	public enShopItemType shopItem = enShopItemType.enShopItemType_SKIN;
}
