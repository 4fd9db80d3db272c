/*
 * Message with ten required scalar or string members and two repeated lists, on tags 1 to 6 and 8
 * to 13. The lists are created with the object and have no setters, so protobuf-net fills them by
 * adding to the existing instances while reading. No member uses tag 7, so a value sent under tag
 * 7 goes to the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"CMD_CHAMPIONSHIP_CLICK_ATTEND_SC")]
    [Serializable]
    public class CMD_CHAMPIONSHIP_CLICK_ATTEND_SC : IExtensible
    {
        private int _iFailTimes;
        private int _iRemaindTeam;
        private int _iCurRank;
        private int _iScore;
        /// <summary>
        /// The field is readonly and created up front, so the getter never returns null. An empty
        /// list writes nothing for tag 5, and reading a message without tag 5 leaves the list
        /// empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GSProto.AwardUnit> _awardList = new global::System.Collections.Generic.List<global::GSProto.AwardUnit>();
        /// <summary>
        /// Each FightActor is written as its own length-prefixed entry under tag 6, in list order.
        /// Reading into an instance that already holds actors appends the new ones after the
        /// existing ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::GSProto.FightActor> _szActorList = new global::System.Collections.Generic.List<global::GSProto.FightActor>();
        private string _strMatchId;
        private int _iId;
        private string _strTeamId;
        private string _strLeaderUUID;
        /// <summary>
        /// A bool travels as a varint 0 or 1; because bPrepare is required, it is written even when
        /// false.
        /// </summary>
        private bool _bPrepare;
        private int _iRemaindSec;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"iFailTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iFailTimes
        {
            get { return _iFailTimes; }
            set { _iFailTimes = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iRemaindTeam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRemaindTeam
        {
            get { return _iRemaindTeam; }
            set { _iRemaindTeam = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"iCurRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iCurRank
        {
            get { return _iCurRank; }
            set { _iCurRank = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }
        /// <summary>
        /// Repeated members carry no IsRequired flag. The count comes from how many tag 5 entries
        /// arrive: for example, three entries give awardList.Count of 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"awardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GSProto.AwardUnit> awardList
        {
            get { return _awardList; }
        }
        [global::ProtoBuf.ProtoMember(6, Name = @"szActorList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::GSProto.FightActor> szActorList
        {
            get { return _szActorList; }
        }
        /// <summary>
        /// Numbering jumps from 6 to 8. Adding a member on tag 7 would make this class read
        /// whatever peers send there, instead of leaving it in the extension object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"strMatchId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strMatchId
        {
            get { return _strMatchId; }
            set { _strMatchId = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = @"iId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iId
        {
            get { return _iId; }
            set { _iId = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"strTeamId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strTeamId
        {
            get { return _strTeamId; }
            set { _strTeamId = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name = @"strLeaderUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strLeaderUUID
        {
            get { return _strLeaderUUID; }
            set { _strLeaderUUID = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = true, Name = @"bPrepare", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool bPrepare
        {
            get { return _bPrepare; }
            set { _bPrepare = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = true, Name = @"iRemaindSec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iRemaindSec
        {
            get { return _iRemaindSec; }
            set { _iRemaindSec = value; }
        }
        /// <summary>
        /// Unknown tags, including any under tag 7, are stored here and emitted again when this
        /// object is written.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
