/*
 * Defines a protobuf-net message with one required integer, iIndex, as field 1.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_USE_TMPSKILL_CS")]
    public class CMD_USE_TMPSKILL_CS : IExtensible
    {
        public CMD_USE_TMPSKILL_CS() {}
        
        private int _iIndex;
        /// <summary>
        /// Required, so an index of 0 is still sent rather than dropped as a default.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"iIndex", DataFormat = DataFormat.TwosComplement)]
        public int iIndex
        {
            get { return _iIndex; }
            set { _iIndex = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
