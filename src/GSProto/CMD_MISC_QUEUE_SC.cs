/*
 * Holds one required int, iWaitedSecond, on tag 1, plus an extension object for fields this type
 * does not declare.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_MISC_QUEUE_SC
    /// </summary>

    [ProtoContract(Name="CMD_MISC_QUEUE_SC")]
    [Serializable]
    public class CMD_MISC_QUEUE_SC : IExtensible
    {
        /// <summary>
        /// Written even when 0 because it is required; a negative value would be encoded as a
        /// ten-byte varint.
        /// </summary>
        private int _iWaitedSecond;

        [ProtoMember(1, IsRequired = true, Name = @"iWaitedSecond", DataFormat = DataFormat.TwosComplement)]
        public int iWaitedSecond
        {
            get { return _iWaitedSecond; }
            set { _iWaitedSecond = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
