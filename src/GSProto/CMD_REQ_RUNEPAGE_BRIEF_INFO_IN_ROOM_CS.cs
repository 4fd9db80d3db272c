/*
 * Has no fields, so it serializes to zero bytes; the extension object only gives a place to keep
 * unknown fields seen on read and write them back.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_CS
    /// </summary>

    [ProtoContract(Name="CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_CS")]
    [Serializable]
    public class CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_CS : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
