/*
 * Defines two protobuf-net messages. RuleInfo holds four required integers (iRuleId, iHaveGetGold,
 * iResetRemaindSec and iId) and two optional integers that default to 0. CMD_QUERY_GAMERULE_SC
 * carries a required result plus a repeated list of RuleInfo entries. On serialize, each list
 * entry becomes a separate length-delimited field-2 record inside the outer message; on read, the
 * entries are appended in order to the existing list.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"RuleInfo")]
    public class RuleInfo : IExtensible
    {
        public RuleInfo() {}
        
        private int _iRuleId;
        [ProtoMember(1, IsRequired = true, Name=@"iRuleId", DataFormat = DataFormat.TwosComplement)]
        public int iRuleId
        {
            get { return _iRuleId; }
            set { _iRuleId = value; }
        }
        private int _iHaveGetGold;
        [ProtoMember(2, IsRequired = true, Name=@"iHaveGetGold", DataFormat = DataFormat.TwosComplement)]
        public int iHaveGetGold
        {
            get { return _iHaveGetGold; }
            set { _iHaveGetGold = value; }
        }
        private int _iResetRemaindSec;
        [ProtoMember(3, IsRequired = true, Name=@"iResetRemaindSec", DataFormat = DataFormat.TwosComplement)]
        public int iResetRemaindSec
        {
            get { return _iResetRemaindSec; }
            set { _iResetRemaindSec = value; }
        }
        private int _iId;
        [ProtoMember(4, IsRequired = true, Name=@"iId", DataFormat = DataFormat.TwosComplement)]
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }
        private int _iHaveGetIron = default(int);
        /// <summary>
        /// Optional with DefaultValue 0, so a 0 is skipped on write. A reader whose contract lacks
        /// field 5 keeps the value as an unknown field in its extension object instead of failing.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"iHaveGetIron", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHaveGetIron
        {
            get { return _iHaveGetIron; }
            set { _iHaveGetIron = value; }
        }
        private int _iHaveGetSource = default(int);
        /// <summary>
        /// Same rule as field 5: absent and 0 are the same after a round trip.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"iHaveGetSource", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iHaveGetSource
        {
            get { return _iHaveGetSource; }
            set { _iHaveGetSource = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  [Serializable, ProtoContract(Name=@"CMD_QUERY_GAMERULE_SC")]
  public class CMD_QUERY_GAMERULE_SC : IExtensible
  {
    public CMD_QUERY_GAMERULE_SC() {}
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    /// <summary>
    /// Readonly and created up front, so the getter never returns null. Callers fill it with Add,
    /// and a response with no rules sends only iResult.
    /// </summary>
    private readonly List<RuleInfo> _szRuleInfo = new List<RuleInfo>();
    [ProtoMember(2, Name=@"szRuleInfo", DataFormat = DataFormat.Default)]
    public List<RuleInfo> szRuleInfo
    {
      get { return _szRuleInfo; }
    }
  
    IExtension extensionObject;
  	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
