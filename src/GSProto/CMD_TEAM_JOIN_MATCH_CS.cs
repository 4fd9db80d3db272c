/*
 * Defines a protobuf-net message with a required match id string at field 1, a required int iFrom
 * at field 2 and an optional string strKey at field 3.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_JOIN_MATCH_CS")]
  public class CMD_TEAM_JOIN_MATCH_CS : IExtensible
  {
    
    private string _strMatchId;
    [ProtoMember(1, IsRequired = true, Name = @"strMatchId", DataFormat = DataFormat.Default)]
    public string strMatchId
    {
      get { return _strMatchId;}
      set { _strMatchId = value; }
    }
    
    private int _iFrom;
    [ProtoMember(2, IsRequired = true, Name = @"iFrom", DataFormat = DataFormat.TwosComplement)]
    public int iFrom
    {
      get { return _iFrom;}
      set { _iFrom = value; }
    }
    
    /// <summary>
    /// Initialized to the empty string to agree with DefaultValue, so an empty key is left out on
    /// write and an absent field 3 reads back as empty rather than null.
    /// </summary>
    private string _strKey = string.Empty;
    [ProtoMember(3, IsRequired = false, Name = @"strKey", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string strKey
    {
      get { return _strKey;}
      set { _strKey = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
