/*
 * Defines a protobuf-net message with no fields. It serializes to zero bytes unless its extension
 * object holds unknown fields read earlier.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_PROP_UPGRADE_NOTICE_CHOOSE_CS")]
    public class CMD_PROP_UPGRADE_NOTICE_CHOOSE_CS : IExtensible
    {
        public CMD_PROP_UPGRADE_NOTICE_CHOOSE_CS() {}
        
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
