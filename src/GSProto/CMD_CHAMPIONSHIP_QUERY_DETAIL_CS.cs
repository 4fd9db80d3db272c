/*
 * Message carrying a required string on tag 1 and a required int on tag 3, each held in a plain
 * backing field.
 */
using System;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_CHAMPIONSHIP_QUERY_DETAIL_CS")]
    [Serializable]
    public class CMD_CHAMPIONSHIP_QUERY_DETAIL_CS : IExtensible
    {
        private string _strMatchId;
        private int _iCurPage;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strMatchId
        {
            get { return _strMatchId; }
            set { _strMatchId = value; }
        }
        /// <summary>
        /// Tag 2 is skipped, so iCurPage goes out as tag 3; a field sent as tag 2 lands in the
        /// extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iCurPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iCurPage
        {
            get { return _iCurPage; }
            set { _iCurPage = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
