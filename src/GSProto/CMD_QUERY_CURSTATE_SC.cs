/*
 * Carries one required int32, iPlayerState at tag 1. CMD_RESUME_CURSTATE_CS declares the same
 * field name, tag and encoding, so a value read here can be assigned there unchanged.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_QUERY_CURSTATE_SC")]
  public class CMD_QUERY_CURSTATE_SC : global::ProtoBuf.IExtensible
  {

    private int _iPlayerState;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iPlayerState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iPlayerState
    {
      get { return _iPlayerState; }
      set { _iPlayerState = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
