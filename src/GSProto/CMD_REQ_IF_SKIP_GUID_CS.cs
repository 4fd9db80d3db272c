/*
 * Sends a single required bool on tag 1, plus storage for unknown fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_REQ_IF_SKIP_GUID_CS
    /// </summary>

    [ProtoContract(Name="CMD_REQ_IF_SKIP_GUID_CS")]
    [Serializable]
    public class CMD_REQ_IF_SKIP_GUID_CS : IExtensible
    {
        /// <summary>
        /// Because the field is required, false is written as a tag plus a 0 varint rather than
        /// being omitted, so the reader gets the explicit value.
        /// </summary>
        private bool _bSkipGuid;

        [ProtoMember(1, IsRequired = true, Name = @"bSkipGuid", DataFormat = DataFormat.Default)]
        public bool bSkipGuid
        {
            get { return _bSkipGuid; }
            set { _bSkipGuid = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
