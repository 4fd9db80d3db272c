/*
 * Holds one required int32, iResult at tag 1, which is written even when zero. A zero result
 * therefore still occupies two bytes, 0x08 then 0x00.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RESUME_CURSTATE_SC")]
  public class CMD_RESUME_CURSTATE_SC : global::ProtoBuf.IExtensible
  {

    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
