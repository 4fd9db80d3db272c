/*
 * Maps an id to an icon string in each row as a protobuf-net message.
 */
namespace FenbeNex
{

//玩家小人头像 玩家小人头像
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeadPortraitItem")]
public partial class HeadPortraitItem : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// An mID of 0 is the default and is not written, so an absent id reads back as 0.
  /// </summary>
  private int _mID = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mID
  {
    get { return _mID;}
    set { _mID = value;}
  }
  /// <summary>
  /// mIcon defaults to empty, so a missing icon reads back as "" and is never null from the wire.
  /// </summary>
  private string _mIcon = string.Empty;
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mIcon
  {
    get { return _mIcon;}
    set { _mIcon = value;}
  }
  /// <summary>
  /// Keeps unrecognised tags so that a round trip preserves them.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  


}
