/*
 * Defines a protobuf-net message of a required int result at field 1 and an optional nested
 * TeamInfo at field 2, which is serialized as a length-prefixed submessage only when it is not
 * null.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_CREATE_TEAM_SC")]
  public class CMD_CREATE_TEAM_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Stays null after reading a message that has no field 2, so callers must check it before use.
    /// </summary>
    private TeamInfo _stTeamInfo = null;
    [ProtoMember(2, IsRequired = false, Name = @"stTeamInfo", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TeamInfo stTeamInfo
    {
      get { return _stTeamInfo;}
      set { _stTeamInfo = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
