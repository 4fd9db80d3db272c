/*
 * Message holding one required int on tag 1, stored and returned through its backing field, with
 * unknown tags kept in the extension object.
 */
using System;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_KICK_OFF_SC")]
    [Serializable]
    public class CMD_KICK_OFF_SC : IExtensible
    {
        private int _iReason;
        private IExtension extensionObject;

        /// <summary>
        /// The member is required, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iReason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iReason
        {
            get { return _iReason; }
            set { _iReason = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
