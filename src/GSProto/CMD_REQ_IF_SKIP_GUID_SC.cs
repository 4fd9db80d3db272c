/*
 * Returns a required iResult and three optional fields, two bools and an int iTankID, each omitted
 * from the wire when it equals its default.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_REQ_IF_SKIP_GUID_SC
    /// </summary>

    [ProtoContract(Name="CMD_REQ_IF_SKIP_GUID_SC")]
    [Serializable]
    public class CMD_REQ_IF_SKIP_GUID_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Written only when true; absent and false both decode as false, so this field cannot
        /// signal an explicit false.
        /// </summary>
        private bool _bSkipGuid = default(bool);

        [ProtoMember(2, IsRequired = false, Name = @"bSkipGuid", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bSkipGuid
        {
            get { return _bSkipGuid; }
            set { _bSkipGuid = value; }
        }

        /// <summary>
        /// Follows the same default-false rule as bSkipGuid.
        /// </summary>
        private bool _bCurGuidFinish = default(bool);

        [ProtoMember(3, IsRequired = false, Name = @"bCurGuidFinish", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bCurGuidFinish
        {
            get { return _bCurGuidFinish; }
            set { _bCurGuidFinish = value; }
        }

        /// <summary>
        /// An iTankID of 0 is dropped when writing and restored as 0 on read; a negative id would
        /// be sent as a ten-byte varint.
        /// </summary>
        private int _iTankID = default(int);

        [ProtoMember(4, IsRequired = false, Name = @"iTankID", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTankID
        {
            get { return _iTankID; }
            set { _iTankID = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
