/*
 * Message with two required ints on tags 1 and 2, and one optional int on tag 3 whose absence
 * means -1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_CHAMPIONSHIP_QUERY_LIST_CS")]
    [Serializable]
    public class CMD_CHAMPIONSHIP_QUERY_LIST_CS : IExtensible
    {
        private int _iQueryTyep;
        private int _iReqPage;
        /// <summary>
        /// The field starts at -1 to match DefaultValue(-1). A sender that leaves it at -1 writes
        /// nothing for tag 3, which avoids the ten bytes a varint -1 would take. A receiver that
        /// finds tag 3 absent keeps -1 from this initializer. Any other value, such as 5, is
        /// written.
        /// </summary>
        private int _iQueryID = -1;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iQueryTyep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iQueryTyep
        {
            get { return _iQueryTyep; }
            set { _iQueryTyep = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iReqPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iReqPage
        {
            get { return _iReqPage; }
            set { _iReqPage = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iQueryID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int iQueryID
        {
            get { return _iQueryID; }
            set { _iQueryID = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
