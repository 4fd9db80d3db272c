/*
 * Defines two protobuf-net messages. SKillCDInfo pairs a required skill id with a required
 * iCDTime, and CMD_SKILL_CD_CHG_SC carries a repeated field 1 of those pairs. Each pair is written
 * as a nested length-delimited record, so a list of three pairs produces three field-1 entries.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace GSProto
{
    [Serializable, ProtoContract(Name=@"SKillCDInfo")]
    public class SKillCDInfo : IExtensible
    {
        public SKillCDInfo() {}
        
        private int _iSkillID;
        [ProtoMember(1, IsRequired = true, Name=@"iSkillID", DataFormat = DataFormat.TwosComplement)]
        public int iSkillID
        {
            get { return _iSkillID; }
            set { _iSkillID = value; }
        }
        private int _iCDTime;
        /// <summary>
        /// Required, so a value of 0 is still written for every entry.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"iCDTime", DataFormat = DataFormat.TwosComplement)]
        public int iCDTime
        {
            get { return _iCDTime; }
            set { _iCDTime = value; }
        }
    
        IExtension extensionObject;
    	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  [Serializable, ProtoContract(Name=@"CMD_SKILL_CD_CHG_SC")]
  public class CMD_SKILL_CD_CHG_SC : IExtensible
  {
    public CMD_SKILL_CD_CHG_SC() {}
    
    /// <summary>
    /// Created once and never replaced. protobuf-net appends decoded entries here, and an empty
    /// list produces an empty message.
    /// </summary>
    private readonly List<SKillCDInfo> _szChgSkillCDList = new List<SKillCDInfo>();
    [ProtoMember(1, Name=@"szChgSkillCDList", DataFormat = DataFormat.Default)]
    public List<SKillCDInfo> szChgSkillCDList
    {
      get { return _szChgSkillCDList; }
    }
  
    IExtension extensionObject;
  	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
  		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
