/*
 * Defines a protobuf-net message that returns an integer result and the iChooseId value. Both are
 * required, so each appears on the wire even when 0.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_PROP_UPGRADE_CHOOSE_SC")]
    public class CMD_PROP_UPGRADE_CHOOSE_SC : IExtensible
    {
        public CMD_PROP_UPGRADE_CHOOSE_SC() {}
        
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iChooseId;
        /// <summary>
        /// Field 2 here, but field 1 in CMD_PROP_UPGRADE_CHOOSE_CS. Values are matched by field
        /// number, not property name, so the two messages cannot be read as each other.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"iChooseId", DataFormat = DataFormat.TwosComplement)]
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
