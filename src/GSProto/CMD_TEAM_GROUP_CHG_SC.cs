/*
 * Defines a protobuf-net message with a required int result and three optional fields, a group id
 * string, a TeamGroupMember submessage and a bool flag, each skipped on write when it equals its
 * default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace GSProto
{
  [Serializable, ProtoContract(Name = @"CMD_TEAM_GROUP_CHG_SC")]
  public class CMD_TEAM_GROUP_CHG_SC : IExtensible
  {
    
    private int _iResult;
    [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
    public int iResult
    {
      get { return _iResult;}
      set { _iResult = value; }
    }
    
    /// <summary>
    /// Initializer and DefaultValue are both the empty string, so a message without field 2 leaves
    /// strGroupID empty rather than null.
    /// </summary>
    private string _strGroupID = string.Empty;
    [ProtoMember(2, IsRequired = false, Name = @"strGroupID", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string strGroupID
    {
      get { return _strGroupID;}
      set { _strGroupID = value; }
    }
    
    /// <summary>
    /// Null means field 3 is not written, and it stays null when a message without that field is
    /// read.
    /// </summary>
    private TeamGroupMember _groupMember = null;
    [ProtoMember(3, IsRequired = false, Name = @"groupMember", DataFormat = DataFormat.Default)]
    [DefaultValue(null)]
    public TeamGroupMember groupMember
    {
      get { return _groupMember;}
      set { _groupMember = value; }
    }
    
    /// <summary>
    /// A false isAdd is never written, so a reader sees false both when it was set to false and
    /// when the field is absent.
    /// </summary>
    private bool _isAdd = default(bool);
    [ProtoMember(4, IsRequired = false, Name = @"isAdd", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool isAdd
    {
      get { return _isAdd;}
      set { _isAdd = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
