/*
 * Defines a protobuf-net message with a product id and receipt data as required fields 1 and 2,
 * and an order string, integer channel id and channel key as optional fields 3 to 5. The
 * serializer reads and writes the public properties by field number. Fields it does not recognise
 * are kept in the extension object, so they are written back out.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_BUY_PRODUCT_CS")]
    public class CMD_BUY_PRODUCT_CS : IExtensible
    {
        /// <summary>
        /// protobuf-net builds instances through this parameterless constructor, then fills the
        /// properties from the wire.
        /// </summary>
        public CMD_BUY_PRODUCT_CS() {}
        
        private string _strProductID;
        /// <summary>
        /// Required, so protobuf-net writes this field on every serialize, even when it holds the
        /// empty string.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"strProductID", DataFormat = DataFormat.Default)]
        public string strProductID
        {
            get { return _strProductID; }
            set { _strProductID = value; }
        }
        private string _receiptdata;
        [ProtoMember(2, IsRequired = true, Name=@"receiptdata", DataFormat = DataFormat.Default)]
        public string receiptdata
        {
            get { return _receiptdata; }
            set { _receiptdata = value; }
        }
        private string _orderSn = string.Empty;
        /// <summary>
        /// The initializer and DefaultValue agree on the empty string. An empty order string is
        /// therefore left off the wire, and a message without field 3 reads back as empty rather
        /// than null.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"orderSn", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string orderSn
        {
            get { return _orderSn; }
            set { _orderSn = value; }
        }
        private int _channelId = default(int);
        /// <summary>
        /// Optional with DefaultValue 0, so a channel id of 0 is never written and reads back as 0.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"channelId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int channelId
        {
            get { return _channelId; }
            set { _channelId = value; }
        }
        private string _channelKey = string.Empty;
        [ProtoMember(5, IsRequired = false, Name=@"channelKey", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string channelKey
        {
            get { return _channelKey; }
            set { _channelKey = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
