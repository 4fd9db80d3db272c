/*
 * An empty message: with no declared fields it encodes to zero bytes, and only unknown fields read
 * into the extension object would be written back.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_QUERY_FUNC_OPEN_CS
    /// </summary>

    [ProtoContract(Name="CMD_QUERY_FUNC_OPEN_CS")]
    [Serializable]
    public class CMD_QUERY_FUNC_OPEN_CS : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
