/*
 * Carries only a required iResult on tag 1 and keeps unrecognised fields in its extension object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_MISC_QUIT_QUEUE_SC
    /// </summary>

    [ProtoContract(Name="CMD_MISC_QUIT_QUEUE_SC")]
    [Serializable]
    public class CMD_MISC_QUIT_QUEUE_SC : IExtensible
    {
        /// <summary>
        /// Because the field is required, the serializer emits tag 1 even for 0 instead of skipping
        /// it as a default.
        /// </summary>
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
