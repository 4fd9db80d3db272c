/*
 * Returns a required iResult and two optional bools, bGuidFinish and bInFight, whose default of
 * false is left off the wire.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.ComponentModel;

namespace GSProto
{
    /// <summary>
    /// CMD_QUERY_IF_HAVE_GUID_SC
    /// </summary>

    [ProtoContract(Name="CMD_QUERY_IF_HAVE_GUID_SC")]
    [Serializable]
    public class CMD_QUERY_IF_HAVE_GUID_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Because the default is false, only true is written for tag 2, and a reader that gets no
        /// tag 2 sees false.
        /// </summary>
        private bool _bGuidFinish = default(bool);

        [ProtoMember(2, IsRequired = false, Name = @"bGuidFinish", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bGuidFinish
        {
            get { return _bGuidFinish; }
            set { _bGuidFinish = value; }
        }

        /// <summary>
        /// Follows the same rule as bGuidFinish, so after decoding, absence and false cannot be
        /// told apart.
        /// </summary>
        private bool _bInFight = default(bool);

        [ProtoMember(3, IsRequired = false, Name = @"bInFight", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool bInFight
        {
            get { return _bInFight; }
            set { _bInFight = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
