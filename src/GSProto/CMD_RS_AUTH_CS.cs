/*
 * Carries a nested GameAccount at tag 1, a required int32 iVersion at tag 3, and four optional
 * strings at tags 8 to 11. Only the tag numbers, not the member names, identify fields on the
 * wire, so a peer must use these exact numbers. Any tag the peer sends that is not declared here
 * is held in extensionObject instead of being dropped.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RS_AUTH_CS")]
  public class CMD_RS_AUTH_CS : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// A nested message, written length-prefixed under key byte 0x0A. It starts as null until it is
    /// assigned or deserialized.
    /// </summary>
    private GameAccount _accountInfo;
    private int _iVersion;
    /// <summary>
    /// The four strings start empty to match DefaultValue(""), so an empty one is omitted when
    /// writing. A non-empty channel at tag 8 is written with key byte 0x42 followed by its length.
    /// </summary>
    private string _channel = string.Empty;
    private string _sub_channel = string.Empty;
    private string _plat = string.Empty;
    private string _udid = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public GameAccount accountInfo
    {
      get { return _accountInfo; }
      set { _accountInfo = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"iVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iVersion
    {
      get { return _iVersion; }
      set { _iVersion = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sub_channel", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string sub_channel
    {
      get { return _sub_channel; }
      set { _sub_channel = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"plat", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string plat
    {
      get { return _plat; }
      set { _plat = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"udid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string udid
    {
      get { return _udid; }
      set { _udid = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
