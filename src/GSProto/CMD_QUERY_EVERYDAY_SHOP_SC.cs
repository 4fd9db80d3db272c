/*
 * Holds a required iResult, a repeated list of ShopItem messages on tag 2 and a required
 * iShopLeftTime on tag 3, with unknown fields kept.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace GSProto
{
    /// <summary>
    /// CMD_QUERY_EVERYDAY_SHOP_SC
    /// </summary>

    [ProtoContract(Name="CMD_QUERY_EVERYDAY_SHOP_SC")]
    [Serializable]
    public class CMD_QUERY_EVERYDAY_SHOP_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Each ShopItem is written as its own length-prefixed sub-message under tag 2; the list
        /// has no setter, so decoding adds items to this one instance, and an empty list sends
        /// nothing.
        /// </summary>
        private readonly List<ShopItem> _szShopList = new List<ShopItem>();

        [ProtoMember(2, Name = @"szShopList", DataFormat = DataFormat.Default)]
        public List<ShopItem> szShopList
        {
            get { return _szShopList; }
        }

        /// <summary>
        /// Required even though it follows the list, so it is written when 0.
        /// </summary>
        private int _iShopLeftTime;

        [ProtoMember(3, IsRequired = true, Name = @"iShopLeftTime", DataFormat = DataFormat.TwosComplement)]
        public int iShopLeftTime
        {
            get { return _iShopLeftTime; }
            set { _iShopLeftTime = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
