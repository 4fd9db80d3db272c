/*
 * Carries an entity handle and an iGRABITEM value as required ints on tags 1 and 2, and keeps any
 * unknown wire fields so they round-trip through GetExtensionObject.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;

namespace GSProto
{
    /// <summary>
    /// CMD_ADD_GRABITEM_SC
    /// </summary>

    [ProtoContract(Name="CMD_ADD_GRABITEM_SC")]
    [Serializable]
    public class CMD_ADD_GRABITEM_SC : IExtensible
    {
        private int _iEntityHandle;

        /// <summary>
        /// Because the field is required, zero is still written, and as a TwosComplement varint a
        /// negative handle takes ten bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"iEntityHandle", DataFormat = DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }

        private int _iGRABITEM;

        [ProtoMember(2, IsRequired = true, Name = @"iGRABITEM", DataFormat = DataFormat.TwosComplement)]
        public int iGRABITEM
        {
            get { return _iGRABITEM; }
            set { _iGRABITEM = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
