/*
 * Holds one required int32, iPageIndex at tag 1, which is written even when zero. The value is
 * sent as given with no range check, and a negative index costs ten bytes as a varint.
 */
namespace GSProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_ROOMLIST_CS")]
  public class CMD_QUERY_ROOMLIST_CS : global::ProtoBuf.IExtensible
  {
    private int _iPageIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iPageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iPageIndex
    {
      get { return _iPageIndex; }
      set { _iPageIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
