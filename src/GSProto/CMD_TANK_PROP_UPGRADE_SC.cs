/*
 * Defines a protobuf-net message that reports an integer result together with the iTankID and
 * iUpgradeType it applies to, all required. It also has optional iOldLv, iNewLv, failReason and
 * iChip integers that default to 0 and are skipped on the wire when 0. A nested enum lists five
 * reasons, numbered 1 to 5.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"CMD_TANK_PROP_UPGRADE_SC")]
    public class CMD_TANK_PROP_UPGRADE_SC : IExtensible
    {
        public CMD_TANK_PROP_UPGRADE_SC() {}
        
        private int _iResult;
        [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iTankID;
        [ProtoMember(2, IsRequired = true, Name=@"iTankID", DataFormat = DataFormat.TwosComplement)]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }
        private int _iUpgradeType;
        [ProtoMember(3, IsRequired = true, Name=@"iUpgradeType", DataFormat = DataFormat.TwosComplement)]
        public int iUpgradeType
        {
            get { return _iUpgradeType; }
            set { _iUpgradeType = value; }
        }
        private int _iOldLv = default(int);
        /// <summary>
        /// Optional, so after a round trip a level of 0 cannot be told apart from an absent one:
        /// both read back as 0.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"iOldLv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iOldLv
        {
            get { return _iOldLv; }
            set { _iOldLv = value; }
        }
        private int _iNewLv = default(int);
        [ProtoMember(5, IsRequired = false, Name=@"iNewLv", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iNewLv
        {
            get { return _iNewLv; }
            set { _iNewLv = value; }
        }
        private int _failReason = default(int);
        /// <summary>
        /// Typed int, not enErrorReason, so the serializer never checks it against the enum. The
        /// enum starts at 1, so a value of 0 is never written, reads back as 0 and matches no
        /// member. For example, enChipFool is sent as 5.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"failReason", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int failReason
        {
            get { return _failReason; }
            set { _failReason = value; }
        }
        private int _iChip = default(int);
        [ProtoMember(7, IsRequired = false, Name=@"iChip", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iChip
        {
            get { return _iChip; }
            set { _iChip = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
            
      /// <summary>
      /// Each ProtoEnum Value equals the member's C# value, so casting between int and
      /// enErrorReason keeps the number carried on the wire. Renumbering a member changes what
      /// readers decode from stored or in-flight data.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"enErrorReason")]
      public enum enErrorReason
      {
            
        [global::ProtoBuf.ProtoEnum(Name=@"enLvLimit", Value=1)]
        enLvLimit = 1,
              
        [global::ProtoBuf.ProtoEnum(Name=@"enWaterFool", Value=2)]
        enWaterFool = 2,
              
        [global::ProtoBuf.ProtoEnum(Name=@"enSystemError", Value=3)]
        enSystemError = 3,
              
        [global::ProtoBuf.ProtoEnum(Name=@"enGoldFool", Value=4)]
        enGoldFool = 4,
              
        [global::ProtoBuf.ProtoEnum(Name=@"enChipFool", Value=5)]
        enChipFool = 5
      }
    }
    
}
