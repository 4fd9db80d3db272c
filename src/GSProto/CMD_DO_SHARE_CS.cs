/*
 * Sends a single required int32, iPlatform at tag 1, which is written even when zero. It is
 * encoded as the one-byte key 0x08 followed by the varint value.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_DO_SHARE_CS")]
  public class CMD_DO_SHARE_CS : global::ProtoBuf.IExtensible
  {

    private int _iPlatform;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iPlatform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iPlatform
    {
      get { return _iPlatform; }
      set { _iPlatform = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
