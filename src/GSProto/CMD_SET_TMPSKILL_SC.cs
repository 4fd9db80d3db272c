/*
 * Defines a protobuf-net message of three required integers, numbered 1 to 3: entityHandle, iIndex
 * and iTmpSkill. Each is written on every serialize, even when 0.
 */
using System;
using ProtoBuf;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_SET_TMPSKILL_SC")]
    public class CMD_SET_TMPSKILL_SC : IExtensible
    {
        public CMD_SET_TMPSKILL_SC() {}
        
        private int _entityHandle;
        [ProtoMember(1, IsRequired = true, Name=@"entityHandle", DataFormat = DataFormat.TwosComplement)]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
        private int _iIndex;
        /// <summary>
        /// The name iIndex also appears in CMD_USE_TMPSKILL_CS and CMD_USE_TMPSKILL_SC, but it is
        /// field 2 here and fields 1 and 3 there. Values match by field number within each message,
        /// never across messages.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"iIndex", DataFormat = DataFormat.TwosComplement)]
        public int iIndex
        {
            get { return _iIndex; }
            set { _iIndex = value; }
        }
        private int _iTmpSkill;
        [ProtoMember(3, IsRequired = true, Name=@"iTmpSkill", DataFormat = DataFormat.TwosComplement)]
        public int iTmpSkill
        {
            get { return _iTmpSkill; }
            set { _iTmpSkill = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
