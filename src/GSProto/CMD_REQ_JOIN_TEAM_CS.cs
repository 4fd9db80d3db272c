/*
 * Defines a protobuf-net message with a required team id string at field 1 and two optional ints
 * at fields 2 and 3, which are omitted from the output whenever they hold 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_REQ_JOIN_TEAM_CS")]
  public class CMD_REQ_JOIN_TEAM_CS : IExtensible
  {
    
    private string _strTeamUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
    public string strTeamUUID
    {
      get { return _strTeamUUID;}
      set { _strTeamUUID = value; }
    }
    
    /// <summary>
    /// Initializer and DefaultValue agree, so an absent field 2 reads back as 0; an explicit 0 is
    /// never sent, so the two cases look the same to a reader, and the same holds for
    /// iTeamCumNumMin at field 3.
    /// </summary>
    private int _iTeamType = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"iTeamType", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int iTeamType
    {
      get { return _iTeamType;}
      set { _iTeamType = value; }
    }
    
    private int _iTeamCumNumMin = default(int);
    [ProtoMember(3, IsRequired = false, Name = @"iTeamCumNumMin", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int iTeamCumNumMin
    {
      get { return _iTeamCumNumMin;}
      set { _iTeamCumNumMin = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
