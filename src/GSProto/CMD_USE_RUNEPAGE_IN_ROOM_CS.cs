/*
 * Sends one required rune page id on tag 1 and stores any unknown fields in the extension object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_USE_RUNEPAGE_IN_ROOM_CS
    /// </summary>

    [ProtoContract(Name="CMD_USE_RUNEPAGE_IN_ROOM_CS")]
    [Serializable]
    public class CMD_USE_RUNEPAGE_IN_ROOM_CS : IExtensible
    {
        /// <summary>
        /// Because the field is required, a page id of 0 is still written; a negative id would take
        /// ten bytes as a varint.
        /// </summary>
        private int _iRunePageId;

        [ProtoMember(1, IsRequired = true, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
        public int iRunePageId
        {
            get { return _iRunePageId; }
            set { _iRunePageId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
