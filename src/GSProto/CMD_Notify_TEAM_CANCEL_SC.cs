/*
 * Defines a protobuf-net message holding one required string, strTeamUUID, under field number 1;
 * incoming fields with other numbers are kept in the extension object and written back out when
 * the instance is serialized again.
 */
using System;
using ProtoBuf;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_Notify_TEAM_CANCEL_SC")]
  public class CMD_Notify_TEAM_CANCEL_SC : IExtensible
  {
    
    private string _strTeamUUID;
    [ProtoMember(1, IsRequired = true, Name = @"strTeamUUID", DataFormat = DataFormat.Default)]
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
