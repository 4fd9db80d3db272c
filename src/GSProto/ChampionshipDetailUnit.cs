/*
 * Message pairing a required nested FightActor on tag 1 with a required int on tag 2.
 */
using System;
using ProtoBuf;
namespace GSProto
{
    [global::ProtoBuf.ProtoContract(Name = @"ChampionshipDetailUnit")]
    [Serializable]
    public class ChampionshipDetailUnit : IExtensible
    {
        /// <summary>
        /// The setter stores the FightActor reference it is given. The field starts null; once read
        /// from the wire, the actor comes from a length-prefixed nested message.
        /// </summary>
        private global::GSProto.FightActor _actorBase;
        private int _iScore;
        private IExtension extensionObject;

        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"actorBase", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::GSProto.FightActor actorBase
        {
            get { return _actorBase; }
            set { _actorBase = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
