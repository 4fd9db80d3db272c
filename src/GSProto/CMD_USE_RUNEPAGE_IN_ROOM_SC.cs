/*
 * Returns a required iResult on tag 1 and an optional rune page id on tag 2, plus storage for
 * unknown fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_USE_RUNEPAGE_IN_ROOM_SC
    /// </summary>

    [ProtoContract(Name="CMD_USE_RUNEPAGE_IN_ROOM_SC")]
    [Serializable]
    public class CMD_USE_RUNEPAGE_IN_ROOM_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Initialised to 0 to match its DefaultValue, so 0 is skipped when writing, and a message
        /// without tag 2 reads back as 0, the same as one that sent 0.
        /// </summary>
        private int _iRunePageId = default(int);

        [ProtoMember(2, IsRequired = false, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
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
