/*
 * Actor states exchanged through protobuf, numbered 0 to 4. Each ProtoEnum Value equals the
 * member's C# value, so that number is what gets serialized and must stay fixed.
 */
using ProtoBuf;

namespace GSProto
{
	[ProtoContract(Name = "ActorState")]
	public enum ActorState
	{
		[ProtoEnum(Value = 0, Name = "enActorState_NULL")]
		enActorState_NULL = 0,
		[ProtoEnum(Value = 1, Name = "enActorState_ONLINE")]
		enActorState_ONLINE = 1,
		[ProtoEnum(Value = 2, Name = "enActorState_INGAME")]
		enActorState_INGAME = 2,
		[ProtoEnum(Value = 3, Name = "enActorState_OUTLINE")]
		enActorState_OUTLINE = 3,
		[ProtoEnum(Value = 4, Name = "enActorState_INROOM")]
		enActorState_INROOM = 4
	}
}
