/*
 * Defines a protobuf-net message of a required int result at field 1 followed by two required
 * strings, a player name and a team id, at fields 2 and 3.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GROUP_INVITE_ANSWER_SC")]
  public class CMD_TEAM_GROUP_INVITE_ANSWER_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Being required, a set name is written as tag, length and UTF-8 bytes: a five-letter ASCII
    /// name takes seven bytes, one tag, one length and five data.
    /// </summary>
    private string _strPlayerName;
    [ProtoMember(2, IsRequired = true, Name = @"strPlayerName", DataFormat = DataFormat.Default)]
    public string strPlayerName
    {
      get { return _strPlayerName;}
      set { _strPlayerName = value; }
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
