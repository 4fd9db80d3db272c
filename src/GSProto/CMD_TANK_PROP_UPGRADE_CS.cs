/*
 * Defines a protobuf-net message with two required integers, iTankID and iUpgradeType, as fields 1
 * and 2.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_TANK_PROP_UPGRADE_CS")]
    public class CMD_TANK_PROP_UPGRADE_CS : IExtensible
    {
        public CMD_TANK_PROP_UPGRADE_CS() {}
        
        private int _iTankID;
        [ProtoMember(1, IsRequired = true, Name=@"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        private int _iUpgradeType;
        /// <summary>
        /// A plain int rather than an enum, so any value, including a negative one, passes through.
        /// A negative value costs ten bytes as a two's-complement varint.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"iUpgradeType", DataFormat = DataFormat.TwosComplement)]
        public int iUpgradeType
        {
            get { return _iUpgradeType; }
            set { _iUpgradeType = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
