/*
 * Defines a protobuf-net message of three required strings: a group id at field 1, a player id at
 * field 2 and a team id at field 3, each marked required.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GROUP_FORCE_LEAVE_CS")]
  public class CMD_TEAM_GROUP_FORCE_LEAVE_CS : IExtensible
  {
    
    private string _strGroupUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strGroupUUID", DataFormat = DataFormat.Default)]
    public string strGroupUUID
    {
      get { return _strGroupUUID;}
      set { _strGroupUUID = value; }
    }
    
    /// <summary>
    /// Reordering these properties leaves the wire format unchanged, because peers match values by
    /// ProtoMember number alone; changing a number would break that match.
    /// </summary>
    private string _strPlayerUUID;
    [ProtoMember(2, IsRequired = true, Name = @"strPlayerUUID", DataFormat = DataFormat.Default)]
    public string strPlayerUUID
    {
      get { return _strPlayerUUID;}
      set { _strPlayerUUID = value; }
    }
    
    private string _strTeamUUID;
    [ProtoMember(3, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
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
