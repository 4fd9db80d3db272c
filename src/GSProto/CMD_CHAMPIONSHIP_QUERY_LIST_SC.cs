/*
 * Message with three required ints on tags 1 to 3 and a repeated list of ChampionshipUnit on tag
 * 4, in which each entry is written as a nested message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_CHAMPIONSHIP_QUERY_LIST_SC")]
    [Serializable]
    public class CMD_CHAMPIONSHIP_QUERY_LIST_SC : IExtensible
    {
        private int _iResult;
        private int _iReqPage;
        private int _iTatolPage;
        /// <summary>
        /// The list is created with the object and is readonly, so it is never null. Deserializing
        /// adds entries to it, and an empty list sends nothing for tag 4.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GSProto.ChampionshipUnit> _szList = new global::System.Collections.Generic.List<global::GSProto.ChampionshipUnit>();
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iReqPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iReqPage
        {
            get { return _iReqPage; }
            set { _iReqPage = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iTatolPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTatolPage
        {
            get { return _iTatolPage; }
            set { _iTatolPage = value; }
        }
        /// <summary>
        /// The property has only a getter: callers change the list's contents, not the reference,
        /// and protobuf-net fills this existing instance when it reads.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"szList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GSProto.ChampionshipUnit> szList
        {
            get { return _szList; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
