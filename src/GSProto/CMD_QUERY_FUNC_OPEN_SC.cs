/*
 * Returns a required iResult and a repeated int list on tag 2, keeping unknown fields in the
 * extension object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace GSProto
{
    /// <summary>
    /// CMD_QUERY_FUNC_OPEN_SC
    /// </summary>

    [ProtoContract(Name="CMD_QUERY_FUNC_OPEN_SC")]
    [Serializable]
    public class CMD_QUERY_FUNC_OPEN_SC : IExtensible
    {
        private int _iResult;

        [ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// The list is not packed, so each id is a separate tag plus varint; decoding appends into
        /// this readonly list, which stays empty and unwritten when no ids are present.
        /// </summary>
        private readonly List<int> _iAlreadyOpenList = new List<int>();

        [ProtoMember(2, Name = @"iAlreadyOpenList", DataFormat = DataFormat.TwosComplement)]
        public List<int> iAlreadyOpenList
        {
            get { return _iAlreadyOpenList; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }
}
