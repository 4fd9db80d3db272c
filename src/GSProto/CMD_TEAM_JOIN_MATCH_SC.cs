/*
 * Defines a protobuf-net message of two required ints, iResult at field 1 and iFrom at field 2,
 * both written even when they are 0.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_JOIN_MATCH_SC")]
  public class CMD_TEAM_JOIN_MATCH_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// A negative iFrom such as -1 is sign-extended to 64 bits as a plain varint and takes ten
    /// bytes.
    /// </summary>
    private int _iFrom;
    [ProtoMember(2, IsRequired = true, Name = @"iFrom", DataFormat = DataFormat.TwosComplement)]
    public int iFrom
    {
      get { return _iFrom;}
      set { _iFrom = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
