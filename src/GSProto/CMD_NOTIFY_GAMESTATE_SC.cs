/*
 * Bundles three required fields, a bool on tag 1 and two ints on tags 2 and 3, so each is written
 * whatever its value; unknown fields are preserved.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_NOTIFY_GAMESTATE_SC
    /// </summary>

    [ProtoContract(Name="CMD_NOTIFY_GAMESTATE_SC")]
    [Serializable]
    public class CMD_NOTIFY_GAMESTATE_SC : IExtensible
    {
        /// <summary>
        /// DataFormat.Default encodes a bool as a varint of 0 or 1, so false still costs two bytes
        /// here because the field is required.
        /// </summary>
        private bool _bEnterOrLeave;

        [ProtoMember(1, IsRequired = true, Name = @"bEnterOrLeave", DataFormat = DataFormat.Default)]
        public bool bEnterOrLeave
        {
            get { return _bEnterOrLeave; }
            set { _bEnterOrLeave = value; }
        }

        private int _iRoomSide;

        [ProtoMember(2, IsRequired = true, Name = @"iRoomSide", DataFormat = DataFormat.TwosComplement)]
        public int iRoomSide
        {
            get { return _iRoomSide; }
            set { _iRoomSide = value; }
        }

        /// <summary>
        /// A negative count would take ten bytes as a TwosComplement varint.
        /// </summary>
        private int _iSecondsGameOver;

        [ProtoMember(3, IsRequired = true, Name = @"iSecondsGameOver", DataFormat = DataFormat.TwosComplement)]
        public int iSecondsGameOver
        {
            get { return _iSecondsGameOver; }
            set { _iSecondsGameOver = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
