/*
 * Carries two required int32 fields through protobuf-net: iFortressID at tag 1 and entityHandle at
 * tag 2, each encoded as a plain varint. Because both are required, they are written even when
 * zero. The extension object keeps any unknown tags, so they survive a read-and-rewrite.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_BEGIN_HOLD_SC")]
  public class CMD_BEGIN_HOLD_SC : global::ProtoBuf.IExtensible
  {

    private int _iFortressID;
    private int _entityHandle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iFortressID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iFortressID
    {
      get { return _iFortressID; }
      set { _iFortressID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int entityHandle
    {
      get { return _entityHandle; }
      set { _entityHandle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
