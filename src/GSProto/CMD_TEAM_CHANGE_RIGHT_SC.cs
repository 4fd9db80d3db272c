/*
 * Defines a protobuf-net message holding only a required int, iResult, at field 1; fields arriving
 * with other numbers are not dropped but stored through the extension object and re-emitted when
 * this instance is serialized again.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_CHANGE_RIGHT_SC")]
  public class CMD_TEAM_CHANGE_RIGHT_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
