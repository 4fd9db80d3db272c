/*
 * Defines a protobuf-net message made of one required int, iResult, at field 1; because it is
 * required, the value is written even when it is 0, so the field is present in every serialized
 * instance.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_REQ_JOIN_TEAM_SC")]
  public class CMD_REQ_JOIN_TEAM_SC : IExtensible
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
