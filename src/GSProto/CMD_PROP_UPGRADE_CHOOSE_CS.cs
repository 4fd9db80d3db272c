/*
 * Defines a protobuf-net message that holds one required integer, iChooseId, as field 1.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_PROP_UPGRADE_CHOOSE_CS")]
    public class CMD_PROP_UPGRADE_CHOOSE_CS : IExtensible
    {
        public CMD_PROP_UPGRADE_CHOOSE_CS() {}
        
        private int _iChooseId;
        /// <summary>
        /// Written on every serialize because it is required, so 0 is sent explicitly rather than
        /// dropped.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"iChooseId", DataFormat = DataFormat.TwosComplement)]
        public int iChooseId
        {
            get { return _iChooseId; }
            set { _iChooseId = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
