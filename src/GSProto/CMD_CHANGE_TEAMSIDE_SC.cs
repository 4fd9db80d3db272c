/*
 * Encodes two required int32 fields, iMemberID at tag 1 and iResultSide at tag 2. Both are written
 * even when zero.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CHANGE_TEAMSIDE_SC")]
  public class CMD_CHANGE_TEAMSIDE_SC : global::ProtoBuf.IExtensible
  {

    private int _iMemberID;
    private int _iResultSide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iMemberID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iMemberID
    {
      get { return _iMemberID; }
      set { _iMemberID = value; }
    }
    /// <summary>
    /// TwosComplement is a plain varint. A small side value such as 1 takes one byte after the key,
    /// while any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iResultSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResultSide
    {
      get { return _iResultSide; }
      set { _iResultSide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
