/*
 * Defines a protobuf-net message holding two required strings, a group id at field 1 and a team id
 * at field 2, both length-delimited on the wire.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GROUP_LEAVE_CS")]
  public class CMD_TEAM_GROUP_LEAVE_CS : IExtensible
  {
    
    private string _strGroupUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strGroupUUID", DataFormat = DataFormat.Default)]
    public string strGroupUUID
    {
      get { return _strGroupUUID;}
      set { _strGroupUUID = value; }
    }
    
    /// <summary>
    /// Its tag byte is 18, field 2 shifted left three bits plus wire type 2 for length-delimited
    /// data.
    /// </summary>
    private string _strTeamUUID;
    [ProtoMember(2, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
    public string strTeamUUID
    {
      get { return _strTeamUUID;}
      set { _strTeamUUID = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
