/*
 * Returns a required iResult and a repeated list of AwardUnit sub-messages on tag 2, with unknown
 * fields kept.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace GSProto
{
    /// <summary>
    /// CMD_SAVE_INVITATIONCODE_SC
    /// </summary>

    [ProtoContract(Name="CMD_SAVE_INVITATIONCODE_SC")]
    [Serializable]
    public class CMD_SAVE_INVITATIONCODE_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Each award is a separate length-prefixed entry under tag 2; the list has no setter, so
        /// decoding appends to it, and an empty list writes nothing.
        /// </summary>
        private readonly List<AwardUnit> _szAwardList = new List<AwardUnit>();

        [ProtoMember(2, Name = @"szAwardList", DataFormat = DataFormat.Default)]
        public List<AwardUnit> szAwardList
        {
            get { return _szAwardList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
