/*
 * Carries two required int32 scores, iRedScore at tag 1 and iBlueScore at tag 2, both written even
 * when zero. As plain varints, a score up to 127 takes one byte and one up to 16383 takes two.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_UPDATE_TEAMSCORTE_SC")]
  public class CMD_UPDATE_TEAMSCORTE_SC : global::ProtoBuf.IExtensible
  {

    private int _iRedScore;
    private int _iBlueScore;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iRedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iRedScore
    {
      get { return _iRedScore; }
      set { _iRedScore = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"iBlueScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iBlueScore
    {
      get { return _iBlueScore; }
      set { _iBlueScore = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
