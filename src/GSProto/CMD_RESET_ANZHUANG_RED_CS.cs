/*
 * Declares no fields and serializes to an empty payload; only unknown fields captured in the
 * extension object on read would be written back out.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_RESET_ANZHUANG_RED_CS
    /// </summary>

    [ProtoContract(Name="CMD_RESET_ANZHUANG_RED_CS")]
    [Serializable]
    public class CMD_RESET_ANZHUANG_RED_CS : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
