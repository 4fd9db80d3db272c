/*
 * Carries no data of its own and encodes to an empty payload; the extension object only holds
 * unknown fields found on read.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_QUERY_IF_HAVE_GUID_CS
    /// </summary>

    [ProtoContract(Name="CMD_QUERY_IF_HAVE_GUID_CS")]
    [Serializable]
    public class CMD_QUERY_IF_HAVE_GUID_CS : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
