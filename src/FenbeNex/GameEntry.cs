/*
 * Describes entries of nineteen fields each as protobuf-net messages. GameEntryItem is one row,
 * and GameEntry carries all rows in its repeated field 1. A reader deserializes into GameEntry and
 * then picks rows from mSzDataList by whatever key it needs, because nothing here indexes rows by
 * mID or mModeID. The ints use varint encoding and the strings default to empty, so unset fields
 * read back as 0 or "".
 */
namespace FenbeNex
{
//玩法入口表 玩法入口表
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameEntryItem")]
public partial class GameEntryItem : global::ProtoBuf.IExtensible
{
  
  private int _mID = default(int);
  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mID
  {
    get { return _mID;}
    set { _mID = value;}
  }
  
  /// <summary>
  /// mGoldLimit, mLimitTime, mSourceLimit and mIronLimit are plain ints. Since 0 is both the
  /// default and the value that is not written, a row cannot distinguish a zero limit from an unset
  /// one.
  /// </summary>
  private int _mGoldLimit = default(int);
  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"mGoldLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mGoldLimit
  {
    get { return _mGoldLimit;}
    set { _mGoldLimit = value;}
  }
  
  private int _mLimitTime = default(int);
  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"mLimitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mLimitTime
  {
    get { return _mLimitTime;}
    set { _mLimitTime = value;}
  }
  
  private int _mFirstGoldReward = default(int);
  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"mFirstGoldReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mFirstGoldReward
  {
    get { return _mFirstGoldReward;}
    set { _mFirstGoldReward = value;}
  }
  
  /// <summary>
  /// The NameID, DesID and TitleID fields hold ints, not text, and nothing here resolves them to
  /// anything else.
  /// </summary>
  private int _mModeNameID = default(int);
  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mModeNameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mModeNameID
  {
    get { return _mModeNameID;}
    set { _mModeNameID = value;}
  }
  
  private int _mMapNameID = default(int);
  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"mMapNameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mMapNameID
  {
    get { return _mMapNameID;}
    set { _mMapNameID = value;}
  }
  
  private int _mModeDesID = default(int);
  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mModeDesID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mModeDesID
  {
    get { return _mModeDesID;}
    set { _mModeDesID = value;}
  }
  private string _mModeImage = string.Empty;
  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mModeImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mModeImage
  {
    get { return _mModeImage;}
    set { _mModeImage = value;}
  }
  
  private int _mModeTitleID = default(int);
  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"mModeTitleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mModeTitleID
  {
    get { return _mModeTitleID;}
    set { _mModeTitleID = value;}
  }
  /// <summary>
  /// mModelColorBg is stored as raw text and is not parsed or checked here.
  /// </summary>
  private string _mModelColorBg = string.Empty;
  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"mModelColorBg", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mModelColorBg
  {
    get { return _mModelColorBg;}
    set { _mModelColorBg = value;}
  }
  /// <summary>
  /// Unlike the other id fields, mSceneID is a string, so it is kept as text and reads back as ""
  /// when missing. Its key byte for tag 11 with length-delimited type 2 is 0x5A (11 &lt;&lt; 3 | 2
  /// = 90).
  /// </summary>
  private string _mSceneID = string.Empty;
  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"mSceneID", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mSceneID
  {
    get { return _mSceneID;}
    set { _mSceneID = value;}
  }

  /// <summary>
  /// mModeID is a separate tag 12 field next to mID. Both are stored as given, and nothing keeps
  /// them equal or unique across rows.
  /// </summary>
  private int _mModeID = default(int);
  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"mModeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mModeID
  {
    get { return _mModeID;}
    set { _mModeID = value;}
  }
  
  private int _mFriendShipOrder = default(int);
  [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"mFriendShipOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mFriendShipOrder
  {
    get { return _mFriendShipOrder;}
    set { _mFriendShipOrder = value;}
  }
  
  /// <summary>
  /// mOpenLevel defaults to 0, which is left out on write. Any comparison with other values is left
  /// to whoever reads the row.
  /// </summary>
  private int _mOpenLevel = default(int);
  [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"mOpenLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mOpenLevel
  {
    get { return _mOpenLevel;}
    set { _mOpenLevel = value;}
  }
  /// <summary>
  /// mClickSound is a string, not an int sound id, and it reads back as "" when it is absent.
  /// </summary>
  private string _mClickSound = string.Empty;
  [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"mClickSound", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string mClickSound
  {
    get { return _mClickSound;}
    set { _mClickSound = value;}
  }
  
  /// <summary>
  /// Tags 16 and above need a two-byte key. For example, mOpenNum = 2 is written as 0x80 0x01 (16
  /// &lt;&lt; 3 = 128 as a varint) and then 0x02, three bytes in total.
  /// </summary>
  private int _mOpenNum = default(int);
  [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"mOpenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mOpenNum
  {
    get { return _mOpenNum;}
    set { _mOpenNum = value;}
  }
  
  private int _mSourceLimit = default(int);
  [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"mSourceLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mSourceLimit
  {
    get { return _mSourceLimit;}
    set { _mSourceLimit = value;}
  }
  
  private int _mIronLimit = default(int);
  [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"mIronLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mIronLimit
  {
    get { return _mIronLimit;}
    set { _mIronLimit = value;}
  }
  
  /// <summary>
  /// mShipOrder (tag 19, key bytes 0x98 0x01) and mFriendShipOrder (tag 13) are independent ints,
  /// and nothing here sorts rows by either of them.
  /// </summary>
  private int _mShipOrder = default(int);
  [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"mShipOrder", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int mShipOrder
  {
    get { return _mShipOrder;}
    set { _mShipOrder = value;}
  }
  /// <summary>
  /// Unknown tags, such as a tag 20 present in the data, are kept here and emitted again on
  /// serialize rather than lost.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
  
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameEntry")]
public partial class GameEntry : global::ProtoBuf.IExtensible
{
  
  /// <summary>
  /// The list is readonly and has only a getter, so deserializing appends each row in wire order.
  /// An empty list is written as nothing at all and reads back empty.
  /// </summary>
  private readonly global::System.Collections.Generic.List<FenbeNex.GameEntryItem> _mSzDataList = new global::System.Collections.Generic.List<FenbeNex.GameEntryItem>();
  [global::ProtoBuf.ProtoMember(1, Name=@"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
  public global::System.Collections.Generic.List<FenbeNex.GameEntryItem> mSzDataList
  {
    get { return _mSzDataList; }
  }
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
