/*
 * Has one optional bool, bGuideBattle at tag 1. The field starts false, equal to its DefaultValue,
 * so false is not written and the whole message then serializes to zero bytes. Setting it true
 * adds the two bytes 0x08 0x01.
 */
namespace GSProto{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CMD_ROOM_START_CS")]
  public class CMD_ROOM_START_CS : global::ProtoBuf.IExtensible
  {

    private bool _bGuideBattle;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bGuideBattle", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool bGuideBattle
    {
      get { return _bGuideBattle; }
      set { _bGuideBattle = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
