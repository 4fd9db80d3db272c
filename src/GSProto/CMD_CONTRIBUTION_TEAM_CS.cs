/*
 * Defines a protobuf-net message with two strings and an int under field numbers 1 to 3, all
 * marked required; for iGolds this means the serializer writes the field even when its value is 0.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_CONTRIBUTION_TEAM_CS")]
  public class CMD_CONTRIBUTION_TEAM_CS : IExtensible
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
    
    private int _iGolds;
    /// <summary>
    /// TwosComplement is plain varint encoding, so a negative iGolds such as -1 is sign-extended
    /// and costs ten bytes on the wire.
    /// </summary>
    [ProtoMember(3, IsRequired = true, Name = @"iGolds", DataFormat = DataFormat.TwosComplement)]
    public int iGolds
    {
      get { return _iGolds;}
      set { _iGolds = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
