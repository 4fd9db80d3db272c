/*
 * Sends a player level on tag 1 and an experience value on tag 2, both required ints, and keeps
 * unknown fields through the extension object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_NOTIFY_PLAYER_LEVELANDEXP_SC
    /// </summary>

    [ProtoContract(Name="CMD_NOTIFY_PLAYER_LEVELANDEXP_SC")]
    [Serializable]
    public class CMD_NOTIFY_PLAYER_LEVELANDEXP_SC : IExtensible
    {
        private int _iPlayerLevel;

        [ProtoMember(1, IsRequired = true, Name = @"iPlayerLevel", DataFormat = DataFormat.TwosComplement)]
        public int iPlayerLevel
        {
            get { return _iPlayerLevel; }
            set { _iPlayerLevel = value; }
        }

        /// <summary>
        /// Encoded as a plain varint: values up to 127 take one byte after the tag, 300 takes two,
        /// and a negative value takes ten.
        /// </summary>
        private int _iPlayerExp;

        [ProtoMember(2, IsRequired = true, Name = @"iPlayerExp", DataFormat = DataFormat.TwosComplement)]
        public int iPlayerExp
        {
            get { return _iPlayerExp; }
            set { _iPlayerExp = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
