/*
 * Returns a required iResult on tag 1 and two optional fields, a page id and a name, whose default
 * values are left off the wire.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_CHANGE_RUNE_PAGE_NAME_SC
    /// </summary>

    [ProtoContract(Name="CMD_CHANGE_RUNE_PAGE_NAME_SC")]
    [Serializable]
    public class CMD_CHANGE_RUNE_PAGE_NAME_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// With IsRequired false and DefaultValue 0, a page id of 0 is not written, so a reader
        /// cannot tell 0 from absent; both decode as 0.
        /// </summary>
        private int _iRunePageId = default(int);

        [ProtoMember(2, IsRequired = false, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iRunePageId
        {
            get { return _iRunePageId; }
            set { _iRunePageId = value; }
        }

        /// <summary>
        /// Starts as an empty string to match DefaultValue(""), so an unset or empty name is
        /// omitted and reads back as empty rather than null.
        /// </summary>
        private string _strNewName = string.Empty;

        [ProtoMember(3, IsRequired = false, Name = @"strNewName", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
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
