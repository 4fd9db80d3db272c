/*
 * Defines a protobuf-net message of four required strings numbered 1 to 4, covering an invite id
 * and name, a group id and a team id; the numbers, not the property names, are what a peer must
 * match.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GROUP_INVITE_ANSWER_CS")]
  public class CMD_TEAM_GROUP_INVITE_ANSWER_CS : IExtensible
  {
    
    private string _strInviteUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strInviteUUID", DataFormat = DataFormat.Default)]
    public string strInviteUUID
    {
      get { return _strInviteUUID;}
      set { _strInviteUUID = value; }
    }
    
    private string _strInviteName;
    [ProtoMember(2, IsRequired = true, Name = @"strInviteName", DataFormat = DataFormat.Default)]
    public string strInviteName
    {
      get { return _strInviteName;}
      set { _strInviteName = value; }
    }
    
    /// <summary>
    /// Matched with peers by field number 3 alone, so the property and its Name string can change
    /// without altering the wire format, while the number must stay the same on both sides.
    /// </summary>
    private string _strGoupUUID;
    [ProtoMember(3, IsRequired = true, Name = @"strGoupUUID", DataFormat = DataFormat.Default)]
    public string strGoupUUID
    {
      get { return _strGoupUUID;}
      set { _strGoupUUID = value; }
    }
    
    private string _strTeamUUID;
    [ProtoMember(4, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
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
