/*
 * Describes one rune page by a required int id on tag 1 and a required string name on tag 2;
 * CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC carries these as list entries.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// RunePageBriefInfo
    /// </summary>

    [ProtoContract(Name="RunePageBriefInfo")]
    [Serializable]
    public class RunePageBriefInfo : IExtensible
    {
        private int _iRunePageId;

        [ProtoMember(1, IsRequired = true, Name = @"iRunePageId", DataFormat = DataFormat.TwosComplement)]
        public int iRunePageId
        {
            get { return _iRunePageId; }
            set { _iRunePageId = value; }
        }

        /// <summary>
        /// Starts null because it has no initialiser; a name is written as a length-prefixed UTF-8
        /// string.
        /// </summary>
        private string _strRunePageName;

        [ProtoMember(2, IsRequired = true, Name = @"strRunePageName", DataFormat = DataFormat.Default)]
        public string strRunePageName
        {
            get { return _strRunePageName; }
            set { _strRunePageName = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
