/*
 * Defines a protobuf-net message whose iResult, field 1, is written even when it is 0, while
 * iGolds, field 2, is optional and left out of the output whenever it equals 0.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_CONTRIBUTION_TEAM_SC")]
  public class CMD_CONTRIBUTION_TEAM_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Because the initializer matches the DefaultValue, a message read without field 2 yields
    /// iGolds 0, the same value that was skipped on write.
    /// </summary>
    private int _iGolds = default(int);
    [ProtoMember(2, IsRequired = false, Name = @"iGolds", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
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
