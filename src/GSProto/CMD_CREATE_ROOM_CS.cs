/*
 * Describes a room to create, with two required fields, iRule and bRequirePassWD, followed by
 * seven optional ones at tags 3 to 9. Each optional field is initialised to the same value as its
 * DefaultValue attribute. protobuf-net leaves a field out of the output when it equals that
 * default, so an unset field and one set to its default produce identical bytes. A reader that
 * gets no such field keeps the initial value.
 */
namespace GSProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_CREATE_ROOM_CS")]
  public class CMD_CREATE_ROOM_CS : global::ProtoBuf.IExtensible
  {

    private int _iRule;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRule
    {
      get { return _iRule; }
      set { _iRule = value; }
    }
    /// <summary>
    /// This field is required, so false is still written: the key byte 0x10 (tag 2, varint wire
    /// type) followed by 0x00.
    /// </summary>
    private bool _bRequirePassWD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"bRequirePassWD", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool bRequirePassWD
    {
      get { return _bRequirePassWD; }
      set { _bRequirePassWD = value; }
    }
    /// <summary>
    /// With the default false, this field is left out entirely. Setting it true adds two bytes,
    /// 0x18 then 0x01.
    /// </summary>
    private bool _bAllowJoinAfterBegin = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"bAllowJoinAfterBegin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bAllowJoinAfterBegin
    {
      get { return _bAllowJoinAfterBegin; }
      set { _bAllowJoinAfterBegin = value; }
    }
    /// <summary>
    /// Starts as an empty string rather than null, matching DefaultValue(""). An empty name is
    /// therefore not written, and reading a message without tag 4 leaves it empty.
    /// </summary>
    private string _strRoomName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strRoomName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strRoomName
    {
      get { return _strRoomName; }
      set { _strRoomName = value; }
    }
    /// <summary>
    /// This is an int, so it travels as a varint. Zero counts as the default and is not sent, so a
    /// zero iPasswd and an unset one look the same on the wire.
    /// </summary>
    private int _iPasswd = 0;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iPasswd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iPasswd
    {
      get { return _iPasswd; }
      set { _iPasswd = value; }
    }
    private int _iMap = 0;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iMap
    {
      get { return _iMap; }
      set { _iMap = value; }
    }
    private int _iRoomType = 0;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iRoomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iRoomType
    {
      get { return _iRoomType; }
      set { _iRoomType = value; }
    }
    private int _iGameSecondType = 0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iGameSecondType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGameSecondType
    {
      get { return _iGameSecondType; }
      set { _iGameSecondType = value; }
    }
    private int _iGameThirdType = 0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iGameThirdType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iGameThirdType
    {
      get { return _iGameThirdType; }
      set { _iGameThirdType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
