/*
 * Defines a protobuf-net message of four required strings at fields 1 to 4 and two required ints
 * at fields 10 and 11; the two ints are written even when 0, and unmapped incoming fields are kept
 * in the extension object.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_NOTIFY_GROUP_INVITE_SC")]
  public class CMD_TEAM_NOTIFY_GROUP_INVITE_SC : IExtensible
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
    
    private string _strGroupUUID;
    [ProtoMember(3, IsRequired = true, Name = @"strGroupUUID", DataFormat = DataFormat.Default)]
    public string strGroupUUID
    {
      get { return _strGroupUUID;}
      set { _strGroupUUID = value; }
    }
    
    private string _strTeamUUID;
    [ProtoMember(4, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
    public string strTeamUUID
    {
      get { return _strTeamUUID;}
      set { _strTeamUUID = value; }
    }
    
    /// <summary>
    /// No member here uses fields 5 to 9, so any such field in incoming data lands in the extension
    /// object instead of a property.
    /// </summary>
    private int _iTeamSegment;
    [ProtoMember(10, IsRequired = true, Name = @"iTeamSegment", DataFormat = DataFormat.TwosComplement)]
    public int iTeamSegment
    {
      get { return _iTeamSegment;}
      set { _iTeamSegment = value; }
    }
    
    /// <summary>
    /// Field 11 with the varint wire type gives tag byte 88, 11 shifted left three bits, still a
    /// single byte since field numbers up to 15 fit in a one-byte tag.
    /// </summary>
    private int _iHeadID;
    [ProtoMember(11, IsRequired = true, Name = @"iHeadID", DataFormat = DataFormat.TwosComplement)]
    public int iHeadID
    {
      get { return _iHeadID;}
      set { _iHeadID = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
