/*
 * Defines a protobuf-net message with a required integer result and optional entityHandle and
 * iIndex integers that default to 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_USE_TMPSKILL_SC")]
    public class CMD_USE_TMPSKILL_SC : IExtensible
    {
        public CMD_USE_TMPSKILL_SC() {}
        
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _entityHandle = default(int);
        /// <summary>
        /// Optional with DefaultValue 0. When both optional fields are 0, the message holds only
        /// iResult, and a reader sees 0 for each, the same as if they had been set to 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"entityHandle", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
        private int _iIndex = default(int);
        [ProtoMember(3, IsRequired = false, Name=@"iIndex", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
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
