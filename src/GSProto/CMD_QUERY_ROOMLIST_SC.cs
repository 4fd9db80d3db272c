/*
 * Wraps a repeated field of RoomListItem messages at tag 1. Each item is written as its own
 * length-prefixed entry under that tag, in list order.
 */
using System.Collections.Generic;

namespace GSProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUERY_ROOMLIST_SC")]
  public class CMD_QUERY_ROOMLIST_SC : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is read-only with no setter, so protobuf-net adds decoded items to this existing
    /// list. It is therefore never null, and an empty list writes nothing at all.
    /// </summary>
    private readonly System.Collections.Generic.List<RoomListItem> _szRoomList = new System.Collections.Generic.List<RoomListItem>();
    [global::ProtoBuf.ProtoMember(1, Name = @"szRoomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public System.Collections.Generic.List<RoomListItem> szRoomList
    {
      get { return _szRoomList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
