/*
 * Declares no fields, so an instance serializes to zero bytes unless its extension object holds
 * unknown fields picked up when it was read.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_QUERY_EVERYDAY_SHOP_CS
    /// </summary>

    [ProtoContract(Name="CMD_QUERY_EVERYDAY_SHOP_CS")]
    [Serializable]
    public class CMD_QUERY_EVERYDAY_SHOP_CS : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
