/*
 * Defines a protobuf-net message with a required integer skill id and an optional integer entity
 * handle, plus an extension object that keeps unknown fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_COMMONSKILL_CHG_SC")]
    public class CMD_COMMONSKILL_CHG_SC : IExtensible
    {
        public CMD_COMMONSKILL_CHG_SC() {}
        
        private int _iSkillID;
        [ProtoMember(1, IsRequired = true, Name=@"iSkillID", DataFormat = DataFormat.TwosComplement)]
        public int iSkillID
        {
            get { return _iSkillID; }
            set { _iSkillID = value; }
        }
        private int _entityHandle = default(int);
        /// <summary>
        /// Optional with DefaultValue 0, so a handle of 0 is never written, and a reader cannot
        /// tell an explicit 0 from an absent field.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"entityHandle", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int entityHandle
        {
            get { return _entityHandle; }
            set { _entityHandle = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
