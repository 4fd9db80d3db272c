/*
 * Defines a protobuf-net message: a required int result at field 1, then a TeamGroup list in which
 * each element is written as a separate field-2 submessage.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GET_GROUPLIST_SC")]
  public class CMD_TEAM_GET_GROUPLIST_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// The list is created once and exposed without a setter; deserialization adds items to this
    /// instance, and an empty list writes nothing.
    /// </summary>
    private readonly List<TeamGroup> _stTeamGroup = new List<TeamGroup>();
    [ProtoMember(2, Name = @"stTeamGroup", DataFormat = DataFormat.Default)]
    public List<TeamGroup> stTeamGroup
    {
      get { return _stTeamGroup; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
