/*
 * Declares no fields of its own, so it serializes to zero bytes unless unknown-tag data was
 * captured in extensionObject.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHANGE_TEAMSIDE_CS")]
  public class CMD_CHANGE_TEAMSIDE_CS : global::ProtoBuf.IExtensible
  {
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
