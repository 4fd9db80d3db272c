/*
 * Defines two protobuf-net messages. UpGradeUnit pairs a required upgrade id with a required
 * level, and CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC carries a repeated list of those units as field 1.
 * Each unit in the list is written as its own length-delimited sub-message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"UpGradeUnit")]
    public class UpGradeUnit : IExtensible
    {
        public UpGradeUnit() {}
        
        private int _iUpgradeId;
        [ProtoMember(1, IsRequired = true, Name=@"iUpgradeId", DataFormat = DataFormat.TwosComplement)]
        public int iUpgradeId
        {
            get { return _iUpgradeId; }
            set { _iUpgradeId = value; }
        }
        private int _iLv;
        [ProtoMember(2, IsRequired = true, Name=@"iLv", DataFormat = DataFormat.TwosComplement)]
        public int iLv
        {
            get { return _iLv; }
            set { _iLv = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC")]
    public class CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC : IExtensible
    {
        public CMD_PROP_UPGRADE_NOTICE_CHOOSE_SC() {}
        
        /// <summary>
        /// The list is created with the object and has no setter, so protobuf-net adds decoded
        /// units to this instance. An empty list writes nothing and reads back empty, never null.
        /// Two units serialize as two field-1 entries, in list order.
        /// </summary>
        private readonly List<UpGradeUnit> _szUpGradeList = new List<UpGradeUnit>();
        [ProtoMember(1, Name=@"szUpGradeList", DataFormat = DataFormat.Default)]
        public List<UpGradeUnit> szUpGradeList
        {
            get { return _szUpGradeList; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
