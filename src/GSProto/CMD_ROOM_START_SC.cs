/*
 * Returns two required int32 fields, iResult at tag 1 and iErrorCode at tag 2, both written even
 * when zero. When both are zero, the encoding is the four bytes 0x08 0x00 0x10 0x00.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_START_SC")]
  public class CMD_ROOM_START_SC : global::ProtoBuf.IExtensible
  {

    private int _iResult;
    private int _iErrorCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iErrorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iErrorCode
    {
      get { return _iErrorCode; }
      set { _iErrorCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
