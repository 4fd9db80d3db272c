/*
 * Carries one required int32, iPlayerState at tag 1. It has the same name, tag and encoding as in
 * CMD_QUERY_CURSTATE_SC, so the two messages produce identical bytes for the same value.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RESUME_CURSTATE_CS")]
  public class CMD_RESUME_CURSTATE_CS : global::ProtoBuf.IExtensible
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
