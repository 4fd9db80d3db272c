/*
 * Defines a protobuf-net message of a required int result at field 1 and a TeamMember list carried
 * under field number 3, one submessage per element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GET_INVITELIST_SC")]
  public class CMD_TEAM_GET_INVITELIST_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Readonly and get-only, so callers fill or clear this list in place; a list with no members
    /// adds no bytes to the output.
    /// </summary>
    private readonly List<TeamMember> _szMemberList = new List<TeamMember>();
    [ProtoMember(3, Name = @"szMemberList", DataFormat = DataFormat.Default)]
    public List<TeamMember> szMemberList
    {
      get { return _szMemberList; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
