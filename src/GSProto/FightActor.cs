/*
 * Message with eight required members on tags 1 to 8: two strings and six ints. Because each
 * member is required, every one is written on each serialization, including ints at 0. It appears
 * in CMD_CHAMPIONSHIP_CLICK_ATTEND_SC's szActorList and as ChampionshipDetailUnit.actorBase.
 */
using System;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"FightActor")]
    [Serializable]
    public class FightActor : IExtensible
    {
        /// <summary>
        /// None of the fields has an initializer, so a fresh instance has null strings and zero
        /// ints until they are set or read.
        /// </summary>
        private string _strActorUUID;
        /// <summary>
        /// Each int uses TwosComplement, a plain varint, so a negative value such as -1 costs ten
        /// bytes while values from 0 to 127 cost one.
        /// </summary>
        private int _iTankId;
        private string _strName;
        private int _iSegment;
        private int _iState;
        private int _iSex;
        private int _iTeamSegment;
        private int _iHeadId;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"strActorUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strActorUUID
        {
            get { return _strActorUUID; }
            set { _strActorUUID = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iTankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTankId
        {
            get { return _iTankId; }
            set { _iTankId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"iSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSegment
        {
            get { return _iSegment; }
            set { _iSegment = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"iSex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iSex
        {
            get { return _iSex; }
            set { _iSex = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"iTeamSegment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iTeamSegment
        {
            get { return _iTeamSegment; }
            set { _iTeamSegment = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"iHeadId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iHeadId
        {
            get { return _iHeadId; }
            set { _iHeadId = value; }
        }
        /// <summary>
        /// Keeps any tags above 8, or otherwise unknown, that arrive from peers, so passing a
        /// FightActor along does not drop them.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
