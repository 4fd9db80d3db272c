/*
 * Sends a rune page id on tag 1 and a new name on tag 2, both required, and keeps unrecognised
 * fields in the extension object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_CHANGE_RUNE_PAGE_NAME_CS
    /// </summary>

    [ProtoContract(Name="CMD_CHANGE_RUNE_PAGE_NAME_CS")]
    [Serializable]
    public class CMD_CHANGE_RUNE_PAGE_NAME_CS : IExtensible
    {
        private int _iRunePageId;

        [ProtoMember(1, IsRequired = true, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
        public int iRunePageId
        {
            get { return _iRunePageId; }
            set { _iRunePageId = value; }
        }

        /// <summary>
        /// Has no initialiser, so it is null until set, unlike the same-named field in
        /// CMD_CHANGE_RUNE_PAGE_NAME_SC, which starts as an empty string.
        /// </summary>
        private string _strNewName;

        [ProtoMember(2, IsRequired = true, Name = @"strNewName", DataFormat = DataFormat.Default)]
        public string strNewName
        {
            get { return _strNewName; }
            set { _strNewName = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
