/*
 * Holds two required ints, iSide and iScore, and an optional iTotalScore on tag 3, with unknown
 * fields kept for round-tripping.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_ENTER_SOCCER_SC
    /// </summary>

    [ProtoContract(Name="CMD_ENTER_SOCCER_SC")]
    [Serializable]
    public class CMD_ENTER_SOCCER_SC : IExtensible
    {
        private int _iSide;

        [ProtoMember(1, IsRequired = true, Name = @"iSide", DataFormat = DataFormat.TwosComplement)]
        public int iSide
        {
            get { return _iSide; }
            set { _iSide = value; }
        }

        /// <summary>
        /// Because the field is required, a score of zero is still sent; with TwosComplement a
        /// negative score costs ten bytes on the wire.
        /// </summary>
        private int _iScore;

        [ProtoMember(2, IsRequired = true, Name = @"iScore", DataFormat = DataFormat.TwosComplement)]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }

        /// <summary>
        /// Optional with default 0, so a total of 0 is skipped when writing, and a message without
        /// tag 3 reads back as 0.
        /// </summary>
        private int _iTotalScore = default(int);

        [ProtoMember(3, IsRequired = false, Name = @"iTotalScore", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int iTotalScore
        {
            get { return _iTotalScore; }
            set { _iTotalScore = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
