/*
 * Returns a required iResult plus optional slot and page ids on tags 2 and 3; the optional ones
 * are omitted when 0 and read back as 0 when absent.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_OPEN_RUNE_SLOT_SC
    /// </summary>

    [ProtoContract(Name="CMD_OPEN_RUNE_SLOT_SC")]
    [Serializable]
    public class CMD_OPEN_RUNE_SLOT_SC : IExtensible
    {
        /// <summary>
        /// The only field written in every case, since it is required; TwosComplement makes a
        /// negative code ten bytes long.
        /// </summary>
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iRuneSlotId = default(int);

        [ProtoMember(2, IsRequired = false, Name = @"iRuneSlotId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRuneSlotId
        {
            get { return _iRuneSlotId; }
            set { _iRuneSlotId = value; }
        }

        /// <summary>
        /// The default(int) initialiser matches DefaultValue, so a fresh instance and a decoded one
        /// missing tag 3 hold the same 0.
        /// </summary>
        private int _iRunePageId = default(int);

        [ProtoMember(3, IsRequired = false, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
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
