/*
 * Repeats the two fields of CMD_BEGIN_HOLD_SC and adds a third required int32, iSide at tag 3.
 * Tags 1 and 2 keep the same names, numbers and encoding as in that message, so the two share a
 * layout for their first two fields.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_FINISH_HOLD_SC")]
  public class CMD_FINISH_HOLD_SC : global::ProtoBuf.IExtensible
  {

    private int _iFortressID;
    private int _entityHandle;
    private int _iSide;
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
    /// <summary>
    /// This field is required, so a side of zero is still written, as key 0x18 followed by value
    /// 0x00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iSide
    {
      get { return _iSide; }
      set { _iSide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
