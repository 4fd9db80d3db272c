/*
 * Returns a required iResult, a repeated list of RunePageBriefInfo on tag 2 and an optional
 * current page id on tag 3, with unknown fields kept.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC
    /// </summary>

    [ProtoContract(Name="CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC")]
    [Serializable]
    public class CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Each entry is a length-prefixed RunePageBriefInfo, which itself requires an id and a
        /// name; deserializing appends to this readonly list instead of replacing it.
        /// </summary>
        private readonly List<RunePageBriefInfo> _stRunePageBriefList = new List<RunePageBriefInfo>();

        [ProtoMember(2, Name = @"stRunePageBriefList", DataFormat = DataFormat.Default)]
        public List<RunePageBriefInfo> stRunePageBriefList
        {
            get { return _stRunePageBriefList; }
        }

        /// <summary>
        /// Omitted when 0 and read back as 0 when absent, so a current page id of 0 cannot be told
        /// apart from one that was not sent.
        /// </summary>
        private int _iCurUseRunePageId = default(int);

        [ProtoMember(3, IsRequired = false, Name = @"iCurUseRunePageId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iCurUseRunePageId
        {
            get { return _iCurUseRunePageId; }
            set { _iCurUseRunePageId = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
