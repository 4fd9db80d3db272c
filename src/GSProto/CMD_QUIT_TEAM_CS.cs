/*
 * Defines a protobuf-net message with a single required string field, strTeamUUID, numbered 1;
 * only that number, not the property name, identifies it on the wire, so renaming the property
 * leaves the format unchanged.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_QUIT_TEAM_CS")]
  public class CMD_QUIT_TEAM_CS : IExtensible
  {
    
    private string _strTeamUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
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
