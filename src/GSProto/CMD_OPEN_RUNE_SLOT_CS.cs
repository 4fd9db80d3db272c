/*
 * Names a rune slot on tag 1 and a rune page on tag 2, both required ints, and stores any unknown
 * fields for round-tripping.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_OPEN_RUNE_SLOT_CS
    /// </summary>

    [ProtoContract(Name="CMD_OPEN_RUNE_SLOT_CS")]
    [Serializable]
    public class CMD_OPEN_RUNE_SLOT_CS : IExtensible
    {
        private int _iRuneSlotId;

        [ProtoMember(1, IsRequired = true, Name = @"iRuneSlotId", DataFormat = DataFormat.TwosComplement)]
        public int iRuneSlotId
        {
            get { return _iRuneSlotId; }
            set { _iRuneSlotId = value; }
        }

        /// <summary>
        /// Tag numbers, not declaration order, fix the wire layout; swapping 1 and 2 here would
        /// make readers mix up slot and page.
        /// </summary>
        private int _iRunePageId;

        [ProtoMember(2, IsRequired = true, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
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
