namespace FenbeNex
{
    /// <summary>
    /// Shared table value definitions.
    /// </summary>
    public static class Def
    {
        /// <summary>
        /// Item type of an ItemItem row (mItemType); a shop item is bought through the shop.
        /// </summary>
        public enum enItemType
        {
            ITEM_TYPE_SHOP = 1
        }
    }
}
