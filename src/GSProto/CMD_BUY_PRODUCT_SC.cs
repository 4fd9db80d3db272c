/*
 * Defines a protobuf-net message that pairs a required integer result code with a required product
 * id string, and keeps unknown fields in the extension object.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_BUY_PRODUCT_SC")]
    public class CMD_BUY_PRODUCT_SC : IExtensible
    {
        public CMD_BUY_PRODUCT_SC() {}
        
        private int _iResult;
        /// <summary>
        /// TwosComplement stores the int as a plain varint: a result of 1 takes one byte, while any
        /// negative code takes ten.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private string _strProductID;
        [ProtoMember(2, IsRequired = true, Name=@"strProductID", DataFormat = DataFormat.Default)]
        public string strProductID
        {
            get { return _strProductID; }
            set { _strProductID = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
