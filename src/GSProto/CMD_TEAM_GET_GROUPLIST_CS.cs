/*
 * Defines a protobuf-net message with one required string, strTeamUUID, at field 1; a set string
 * goes out as its tag, its byte length and then its UTF-8 bytes.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GET_GROUPLIST_CS")]
  public class CMD_TEAM_GET_GROUPLIST_CS : IExtensible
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
