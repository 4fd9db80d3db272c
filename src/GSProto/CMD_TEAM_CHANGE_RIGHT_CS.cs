/*
 * Defines a protobuf-net message of two required strings and a required int; wire order follows
 * the ProtoMember numbers, strUUID 1, iRight 2 and strTeamUUID 3, not the order of declaration.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_CHANGE_RIGHT_CS")]
  public class CMD_TEAM_CHANGE_RIGHT_CS : IExtensible
  {
    
    private string _strUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strUUID", DataFormat = DataFormat.Default)]
    public string strUUID
    {
      get { return _strUUID;}
      set { _strUUID = value; }
    }
    
    /// <summary>
    /// Serialized as a plain varint, so a value such as 300 takes two bytes, 0xAC then 0x02, the
    /// low seven bits first with the continuation bit set.
    /// </summary>
    private int _iRight;
    [ProtoMember(2, IsRequired = true, Name = @"iRight", DataFormat = DataFormat.TwosComplement)]
    public int iRight
    {
      get { return _iRight;}
      set { _iRight = value; }
    }
    
    private string _strTeamUUID;
    [ProtoMember(3, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
    public string strTeamUUID
    {
      get { return _strTeamUUID;}
      set { _strTeamUUID = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
