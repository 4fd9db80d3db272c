/*
 * Reports a result whose only required field is iResult at tag 1. The other six fields are
 * optional and start at their DefaultValue, so each is written only when it differs from empty,
 * false or zero. Tags jump from 3 to 14, and this affects key size: a key is the varint of (tag <<
 * 3) | wire type. So iReason at tag 15 gets key 120 in one byte, while strToken at tag 16 gets key
 * 130, sent as the two bytes 0x82 0x01.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_RS_AUTH_SC")]
  public class CMD_RS_AUTH_SC : global::ProtoBuf.IExtensible
  {

    private int _iResult;
    /// <summary>
    /// Starts empty, matching DefaultValue(""), so an empty UUID is not written and a reader
    /// without tag 2 keeps the empty string. The token at tag 16 follows the same rule.
    /// </summary>
    private string _strUUID = string.Empty;
    private bool _bServerRepair;
    private bool _bNewRole;
    private int _iReason;
    private string _strToken = string.Empty;
    private int _iCreateTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult; }
      set { _iResult = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strUUID", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strUUID
    {
      get { return _strUUID; }
      set { _strUUID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bServerRepair", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bServerRepair
    {
      get { return _bServerRepair; }
      set { _bServerRepair = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"bNewRole", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bNewRole
    {
      get { return _bNewRole; }
      set { _bNewRole = value; }
    }
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iReason
    {
      get { return _iReason; }
      set { _iReason = value; }
    }
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"strToken", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string strToken
    {
      get { return _strToken; }
      set { _strToken = value; }
    }
    /// <summary>
    /// A signed int32 varint, so a negative value would cost ten bytes. Zero is treated as the
    /// default and left out.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"iCreateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int iCreateTime
    {
      get { return _iCreateTime; }
      set { _iCreateTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
