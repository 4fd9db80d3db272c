/*
 * Defines a protobuf-net message with a single required string, strTeamName, at field 1; a set
 * name is written as tag byte 10, then its byte length, then its UTF-8 bytes.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_SEARCH_CS")]
  public class CMD_TEAM_SEARCH_CS : IExtensible
  {
    
    private string _strTeamName;
    [ProtoMember(1, IsRequired = true, Name = @"strTeamName", DataFormat = DataFormat.Default)]
    public string strTeamName
    {
      get { return _strTeamName;}
      set { _strTeamName = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
