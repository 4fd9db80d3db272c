/*
 * Defines a protobuf-net message that carries two required strings, order_sn and product_id, as
 * fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_PAY_SUCCESS_CS")]
    public class CMD_PAY_SUCCESS_CS : IExtensible
    {
        public CMD_PAY_SUCCESS_CS() {}
        
        private string _order_sn;
        /// <summary>
        /// Required fields are written even when empty. Strings are length-delimited, so a
        /// 10-character ASCII value costs a tag byte, a length byte and 10 bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"order_sn", DataFormat = DataFormat.Default)]
        public string order_sn
        {
            get { return _order_sn; }
            set { _order_sn = value; }
        }
        private string _product_id;
        [ProtoMember(2, IsRequired = true, Name=@"product_id", DataFormat = DataFormat.Default)]
        public string product_id
        {
            get { return _product_id; }
            set { _product_id = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
