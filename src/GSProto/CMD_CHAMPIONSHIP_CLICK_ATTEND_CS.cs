/*
 * Message with no declared fields; its encoded body is empty unless the extension object holds
 * tags read earlier.
 */
using System;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_CHAMPIONSHIP_CLICK_ATTEND_CS")]
    [Serializable]
    public class CMD_CHAMPIONSHIP_CLICK_ATTEND_CS : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
