/*
 * Defines a protobuf-net message of three required strings at fields 1 to 3, strUUID, a team id
 * and a group id, each carried as a length-delimited field.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GROUP_INVITE_CS")]
  public class CMD_TEAM_GROUP_INVITE_CS : IExtensible
  {
    
    private string _strUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = DataFormat.Default)]
    public string strUUID
    {
      get { return _strUUID;}
      set { _strUUID = value; }
    }
    
    private string _strTeamUUID;
    [ProtoMember(2, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
    public string strTeamUUID
    {
      get { return _strTeamUUID;}
      set { _strTeamUUID = value; }
    }
    
    /// <summary>
    /// Field 3 with wire type 2 gives the one-byte tag 26, that is 3 shifted left three bits plus
    /// 2, which precedes this string's length.
    /// </summary>
    private string _strGroupUUID;
    [ProtoMember(3, IsRequired = true, Name = @"strGroupUUID", DataFormat = DataFormat.Default)]
    public string strGroupUUID
    {
      get { return _strGroupUUID;}
      set { _strGroupUUID = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
