/*
 * Sends one required string, strCode, on tag 1, and keeps unknown fields for round-tripping.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_SAVE_INVITATIONCODE_CS
    /// </summary>

    [ProtoContract(Name="CMD_SAVE_INVITATIONCODE_CS")]
    [Serializable]
    public class CMD_SAVE_INVITATIONCODE_CS : IExtensible
    {
        /// <summary>
        /// Null until assigned; when set it is written as a length-prefixed UTF-8 string, so an
        /// empty code still takes two bytes.
        /// </summary>
        private string _strCode;

        [ProtoMember(1, IsRequired = true, Name = @"strCode", DataFormat = DataFormat.Default)]
        public string strCode
        {
            get { return _strCode; }
            set { _strCode = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
