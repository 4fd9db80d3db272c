/*
 * Holds one required int32, iFortressID at tag 1, which is written even when zero. It uses the
 * same tag and encoding as the fortress field of CMD_BEGIN_HOLD_SC and CMD_FINISH_HOLD_SC, but has
 * no entity handle.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_CANCEL_HOLD_SC")]
  public class CMD_CANCEL_HOLD_SC : global::ProtoBuf.IExtensible
  {

    private int _iFortressID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iFortressID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iFortressID
    {
      get { return _iFortressID; }
      set { _iFortressID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
