/*
 * Describes one entry of the room list in CMD_QUERY_ROOMLIST_SC. It has seven required fields at
 * tags 1 to 7 and two optional int32 fields, iMapID and iRoomType, at tags 8 and 9. The required
 * fields are written even when false or zero, while the optional two are left out when zero.
 * Several fields match CMD_CREATE_ROOM_CS by name and type, but the tag numbers differ, so values
 * must be copied by name, not by tag.
 */
namespace GSProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoomListItem")]
  public class RoomListItem : global::ProtoBuf.IExtensible
  {
    private int _iRoomID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRoomID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRoomID
    {
      get { return _iRoomID; }
      set { _iRoomID = value; }
    }
    private bool _bRequirePassWD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bRequirePassWD", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bRequirePassWD
    {
      get { return _bRequirePassWD; }
      set { _bRequirePassWD = value; }
    }
    private bool _bInGame;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bInGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bInGame
    {
      get { return _bInGame; }
      set { _bInGame = value; }
    }
    /// <summary>
    /// Has no initializer, so it is null until set or read, unlike the empty-string default in
    /// CMD_CREATE_ROOM_CS. Code reading it must allow for null.
    /// </summary>
    private string _strRoomName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"strRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string strRoomName
    {
      get { return _strRoomName; }
      set { _strRoomName = value; }
    }
    private int _iRule;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRule
    {
      get { return _iRule; }
      set { _iRule = value; }
    }
    /// <summary>
    /// This field is required, so zero is still written. A negative value would take ten bytes as a
    /// varint.
    /// </summary>
    private int _iLeftSecond;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"iLeftSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iLeftSecond
    {
      get { return _iLeftSecond; }
      set { _iLeftSecond = value; }
    }
    private int _iPassWD;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"iPassWD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iPassWD
    {
      get { return _iPassWD; }
      set { _iPassWD = value; }
    }
    /// <summary>
    /// Initialised to default(int), matching its DefaultValue. A map ID of zero is not written, and
    /// a reader without tag 8 sees zero.
    /// </summary>
    private int _iMapID = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iMapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMapID
    {
      get { return _iMapID; }
      set { _iMapID = value; }
    }
    private int _iRoomType = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoomType
    {
      get { return _iRoomType; }
      set { _iRoomType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
