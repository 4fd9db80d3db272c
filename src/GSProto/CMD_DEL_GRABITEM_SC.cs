/*
 * Pairs a required entity handle on tag 1 with a repeated list of ints on tag 2, plus storage for
 * unknown fields.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace GSProto
{
    /// <summary>
    /// CMD_DEL_GRABITEM_SC
    /// </summary>

    [ProtoContract(Name="CMD_DEL_GRABITEM_SC")]
    [Serializable]
    public class CMD_DEL_GRABITEM_SC : IExtensible
    {
        private int _iEntityHandle;

        [ProtoMember(1, IsRequired = true, Name = @"iEntityHandle", DataFormat = DataFormat.TwosComplement)]
        public int iEntityHandle
        {
            get { return _iEntityHandle; }
            set { _iEntityHandle = value; }
        }

        /// <summary>
        /// The list is created once and has no setter, so deserialization appends to it; elements
        /// go out unpacked, one tagged varint each, and an empty list writes nothing.
        /// </summary>
        private readonly List<int> _szGrabItemList = new List<int>();

        [ProtoMember(2, Name = @"szGrabItemList", DataFormat = DataFormat.TwosComplement)]
        public List<int> szGrabItemList
        {
            get { return _szGrabItemList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
