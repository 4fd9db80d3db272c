/*
 * Reports one required int32, iResult at tag 1, plus three optional fields at tags 2 to 4 whose
 * initial values match their DefaultValue attributes. Only iResult is written unconditionally.
 * bRoomCancel, iQuitMemberID and bForceLeave appear on the wire only when set to something other
 * than false or zero, and a reader that finds none of them keeps those defaults.
 */
namespace GSProto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CMD_QUIT_ROOM_SC")]
  public class CMD_QUIT_ROOM_SC : global::ProtoBuf.IExtensible
  {
    private int _iResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    private bool _bRoomCancel = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bRoomCancel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bRoomCancel
    {
      get { return _bRoomCancel; }
      set { _bRoomCancel = value; }
    }
    /// <summary>
    /// A zero member ID cannot be told apart from an absent one, since zero is the default: it is
    /// skipped when writing and left in place when reading.
    /// </summary>
    private int _iQuitMemberID = 0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iQuitMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iQuitMemberID
    {
      get { return _iQuitMemberID; }
      set { _iQuitMemberID = value; }
    }
    private bool _bForceLeave = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bForceLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool bForceLeave
    {
      get { return _bForceLeave; }
      set { _bForceLeave = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
