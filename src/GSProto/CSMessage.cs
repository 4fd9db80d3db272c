/*
 * Holds one client-to-server envelope for protobuf-net to encode or decode. It has one required
 * integer iCmd at tag 1 and a long run of optional sub-message properties, each a private field
 * behind a plain getter and setter with no logic of its own. A sender sets iCmd and whichever
 * payload properties it needs, then passes the object to protobuf-net. protobuf-net always writes
 * iCmd and writes each payload only when it is not null. On reading, the payloads found in the
 * stream come back non-null and the rest stay null. Tags that no member declares are kept in an
 * extension store, so they survive a read followed by a write.
 */
using System;

using ProtoBuf;

namespace GSProto
{
	/// <summary>
	/// protobuf-net identifies every member on the wire by its numeric tag, not by the contract or
	/// property name. Renaming the class or a property leaves the encoding unchanged, but changing
	/// a tag number or a member's type breaks decoding between peers. Serializable lets .NET
	/// serializers that honour that attribute copy the private fields directly, including the
	/// extension store at the end of the class.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CSMessage")]
	public class CSMessage : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// An int starts at 0, so a freshly built message carries command 0 until iCmd is assigned.
		/// </summary>
		private int _iCmd;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this member even when it holds the default 0.
		/// Every encoded message therefore contains at least the key byte 0x08 (tag 1 shifted left
		/// three bits, wire type 0) and one value byte. TwosComplement selects plain varint
		/// encoding: 300 becomes 0xAC 0x02, and a negative value such as -1 is sign-extended to 64
		/// bits and takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iCmd
		{
			// Returns the stored number as it is; nothing here checks that it matches any payload
			// that is set.
			get { return _iCmd; }
			// Any int is accepted, and assigning it neither sets nor clears a payload, so callers
			// must keep iCmd and the filled payloads consistent themselves.
			set { _iCmd = value; }
		}
		/// <summary>
		/// Every payload field starts as null, and protobuf-net treats null as absent. A null
		/// member writes no bytes. On reading, a member whose tag does not appear in the stream
		/// stays null, and DefaultValue(null) below marks the same null as the value to skip.
		/// </summary>
		private CMD_FAST_JOINGAME_CS _fastJoinGame = null;
		/// <summary>
		/// DataFormat.Default on a message-typed member means a length-delimited sub-message: the
		/// key (2 &lt;&lt; 3) | 2 = 0x12, then a varint byte count, then the nested fields. A
		/// non-null but empty instance still costs two bytes, 0x12 0x00, and decodes back as a
		/// non-null instance, so the receiver can tell an empty payload from a missing one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fastJoinGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_FAST_JOINGAME_CS fastJoinGame
		{
			// The getter hands out the stored reference itself, so changes made through it alter
			// what this message will encode next.
			get { return _fastJoinGame; }
			// The setter keeps the reference it is given without copying or checking it; assigning
			// null drops this payload from the next encoding.
			set { _fastJoinGame = value; }
		}
		/// <summary>
		/// No member here is ever reset automatically. A message object reused between sends keeps
		/// every payload set earlier. Set the earlier payload back to null before reusing the
		/// object for another command, or both payloads are encoded together.
		/// </summary>
		private CMD_MOVE_CS _move = null;
		/// <summary>
		/// Tag 3 with wire type 2 gives key 3 * 8 + 2 = 26, written as the single byte 0x1A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"move", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_MOVE_CS move
		{
			// Reading a nested field through this getter on a message where the payload was never
			// set or was absent on the wire dereferences null and throws NullReferenceException,
			// so check for null first.
			get { return _move; }
			set { _move = value; }
		}
		/// <summary>
		/// Worked size example: a message with iCmd = 300 and only an empty payload at tag 2
		/// encodes as 0x08 0xAC 0x02 0x12 0x00, five bytes in total. Setting this payload to an
		/// empty instance as well adds 0x22 0x00, because tag 4 with wire type 2 gives key 4 * 8 +
		/// 2 = 34.
		/// </summary>
		private CMD_EMOTION_CS _emotion = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"emotion", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_EMOTION_CS emotion
		{
			get { return _emotion; }
			set { _emotion = value; }
		}
		private CMD_QUERY_SEGMENT_CS _querySegment = null;
		/// <summary>
		/// A field key is the tag shifted left three bits plus the wire type, written as a varint
		/// with seven data bits per byte. Tag 5 gives 5 * 8 + 2 = 42, which still fits in one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"querySegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_SEGMENT_CS querySegment
		{
			get { return _querySegment; }
			set { _querySegment = value; }
		}
		/// <summary>
		/// This class does not choose or expose "the" payload of a message. A receiver finds the
		/// payload by testing which properties are non-null, and may use iCmd to decide which one
		/// to look at.
		/// </summary>
		private CMD_QUERY_ROOMLIST_CS _queryRoomList = null;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"queryRoomList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_ROOMLIST_CS queryRoomList
		{
			get { return _queryRoomList; }
			set { _queryRoomList = value; }
		}
		/// <summary>
		/// The Name argument here only matters where protobuf-net emits a .proto schema from the
		/// type model. Binary encoding and decoding use only the number 7.
		/// </summary>
		private CMD_CREATE_ROOM_CS _createRoom = null;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"createRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CREATE_ROOM_CS createRoom
		{
			get { return _createRoom; }
			set { _createRoom = value; }
		}
		/// <summary>
		/// When the same tag appears twice in one stream, protobuf-net follows the protobuf rule
		/// for embedded messages. It merges the second occurrence into the instance created for the
		/// first rather than replacing it, so scalar fields from the later copy win and repeated
		/// fields are appended.
		/// </summary>
		private CMD_JOIN_ROOM_CS _joinRoom = null;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"joinRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_JOIN_ROOM_CS joinRoom
		{
			get { return _joinRoom; }
			set { _joinRoom = value; }
		}
		/// <summary>
		/// Several payloads may be non-null at once; protobuf-net writes all of them and the
		/// receiver gets all of them back. No member clears the others when one is set.
		/// </summary>
		private CMD_ROOM_START_CS _startRoom = null;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"startRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ROOM_START_CS startRoom
		{
			get { return _startRoom; }
			set { _startRoom = value; }
		}
		/// <summary>
		/// Tag numbers must be unique within this class. protobuf-net rejects a type model in which
		/// two members share a field number when it builds the serializer, so a copied property
		/// block must get a fresh tag.
		/// </summary>
		private CMD_QUIT_ROOM_CS _quitRoom = null;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"quitRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUIT_ROOM_CS quitRoom
		{
			get { return _quitRoom; }
			set { _quitRoom = value; }
		}
		private CMD_QUERY_CURSTATE_CS _queryCurState = null;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"queryCurState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_CURSTATE_CS queryCurState
		{
			get { return _queryCurState; }
			set { _queryCurState = value; }
		}
		/// <summary>
		/// The fields are plain references with no locking. Filling one message from several
		/// threads, or encoding it while another thread assigns payloads, gives no ordering
		/// guarantee between those accesses.
		/// </summary>
		private CMD_RS_AUTH_CS _reqAuth = null;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"reqAuth", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RS_AUTH_CS reqAuth
		{
			get { return _reqAuth; }
			set { _reqAuth = value; }
		}
		/// <summary>
		/// Decoding into an existing instance with protobuf-net's merge call only touches members
		/// whose tags occur in the stream. Payloads that were already non-null and are absent from
		/// the new bytes keep their old values.
		/// </summary>
		private CMD_RESUME_CURSTATE_CS _reqResumeState = null;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"reqResumeState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RESUME_CURSTATE_CS reqResumeState
		{
			get { return _reqResumeState; }
			set { _reqResumeState = value; }
		}
		/// <summary>
		/// The default for each payload is declared twice, once by the null initializer on the
		/// field and once by DefaultValue(null). A different initializer on one of these fields
		/// would make a fresh message carry that object and encode it, while DefaultValue would
		/// still name null as the value to skip.
		/// </summary>
		private CMD_DO_SHARE_CS _shareReport = null;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"shareReport", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DO_SHARE_CS shareReport
		{
			get { return _shareReport; }
			set { _shareReport = value; }
		}
		private CMD_QUERY_BINDACCOUNT_CS _queryBindAccount = null;
		/// <summary>
		/// Tag 15 gives key 15 * 8 + 2 = 122 (0x7A), the largest key that fits in one byte for a
		/// length-delimited field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"queryBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_BINDACCOUNT_CS queryBindAccount
		{
			get { return _queryBindAccount; }
			set { _queryBindAccount = value; }
		}
		private CMD_DO_BINDACCOUNT_CS _reqBindAccount = null;
		/// <summary>
		/// From tag 16 on, every payload key takes two bytes. Tag 16 gives 16 * 8 + 2 = 130,
		/// written as 0x82 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"reqBindAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DO_BINDACCOUNT_CS reqBindAccount
		{
			get { return _reqBindAccount; }
			set { _reqBindAccount = value; }
		}
		private CMD_SELECT_TANK_CS _selectTank = null;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"selectTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SELECT_TANK_CS selectTank
		{
			get { return _selectTank; }
			set { _selectTank = value; }
		}
		/// <summary>
		/// A payload object assigned to two messages is shared, not copied. Changing it after
		/// assigning it to the first message also changes what the second one encodes.
		/// </summary>
		private CMD_EQUIP_TANK_CS _equipTank = null;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"equipTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_EQUIP_TANK_CS equipTank
		{
			get { return _equipTank; }
			set { _equipTank = value; }
		}
		private CMD_UPGRADE_TANK_CS _upgradeTank = null;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"upgradeTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_UPGRADE_TANK_CS upgradeTank
		{
			get { return _upgradeTank; }
			set { _upgradeTank = value; }
		}
		/// <summary>
		/// Property name, backing field name and the Name argument differ in this member. Only the
		/// tag 20 and the member type CMD_FILL_BULLET_CS affect the bytes on the wire.
		/// </summary>
		private CMD_FILL_BULLET_CS _fillTank = null;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"fillTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_FILL_BULLET_CS fillTank
		{
			get { return _fillTank; }
			set { _fillTank = value; }
		}
		private CMD_BUY_SHOPITEM_CS _buyShopItem = null;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"buyShopItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_BUY_SHOPITEM_CS buyShopItem
		{
			get { return _buyShopItem; }
			set { _buyShopItem = value; }
		}
		/// <summary>
		/// protobuf-net decides per member whether to write it by comparing against the default.
		/// For these reference members that means a null test only; a non-null payload whose own
		/// fields are all defaults is still written.
		/// </summary>
		private CMD_USE_SKILL_CS _useSkill = null;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"useSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_USE_SKILL_CS useSkill
		{
			get { return _useSkill; }
			set { _useSkill = value; }
		}
		private CMD_QUERY_ACTIVITY_CS _queryActivity = null;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"queryActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_ACTIVITY_CS queryActivity
		{
			get { return _queryActivity; }
			set { _queryActivity = value; }
		}
		private CMD_GET_ACTIVITY_CS _getActivity = null;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"getActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_GET_ACTIVITY_CS getActivity
		{
			get { return _getActivity; }
			set { _getActivity = value; }
		}
		/// <summary>
		/// The class does not override Equals or GetHashCode, so two messages decoded from
		/// identical bytes compare unequal and hash differently. Compare the encoded bytes or the
		/// individual fields instead.
		/// </summary>
		private CMD_BUY_RECEIPT_CS _buyReceipt = null;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"buyReceipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_BUY_RECEIPT_CS buyReceipt
		{
			get { return _buyReceipt; }
			set { _buyReceipt = value; }
		}
		private CMD_EXCHANGE_SOMETHING_CS _csExchangeThing = null;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"csExchangeThing", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_EXCHANGE_SOMETHING_CS csExchangeThing
		{
			get { return _csExchangeThing; }
			set { _csExchangeThing = value; }
		}
		private CMD_PROFILE_TEST_CS _profileTest = null;
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"profileTest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PROFILE_TEST_CS profileTest
		{
			get { return _profileTest; }
			set { _profileTest = value; }
		}
		private CMD_CHG_PLAYERINFO_CS _csChgPlayerInfo = null;
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"csChgPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHG_PLAYERINFO_CS csChgPlayerInfo
		{
			get { return _csChgPlayerInfo; }
			set { _csChgPlayerInfo = value; }
		}
		/// <summary>
		/// ToString is not overridden either and returns only the type name, so logging a message
		/// shows none of its contents unless the caller reads iCmd and the non-null payloads.
		/// </summary>
		private CMD_FOLLOW_CS _csFollow = null;
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"csFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_FOLLOW_CS csFollow
		{
			get { return _csFollow; }
			set { _csFollow = value; }
		}
		private CMD_QUERY_FOLLOW_CS _csQueryFollow = null;
		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"csQueryFollow", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_FOLLOW_CS csQueryFollow
		{
			get { return _csQueryFollow; }
			set { _csQueryFollow = value; }
		}
		private CMD_QUERY_PLAYERINFO_CS _csPlayerInfo = null;
		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"csPlayerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_PLAYERINFO_CS csPlayerInfo
		{
			get { return _csPlayerInfo; }
			set { _csPlayerInfo = value; }
		}
		private CMD_ROOM_SELECT_TANK_CS _csRoomSelectTank = null;
		/// <summary>
		/// The tags jump from 31 to 33 here. Decoding matches members by number, so the gap does
		/// not shift anything. Bytes carrying tag 32 have no member to land in and go to the
		/// extension store.
		/// </summary>
		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"csRoomSelectTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ROOM_SELECT_TANK_CS csRoomSelectTank
		{
			get { return _csRoomSelectTank; }
			set { _csRoomSelectTank = value; }
		}
		private CMD_ROOM_FORCELEAVE_CS _csRoomForceLeave = null;
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"csRoomForceLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ROOM_FORCELEAVE_CS csRoomForceLeave
		{
			get { return _csRoomForceLeave; }
			set { _csRoomForceLeave = value; }
		}
		private CMD_SUGGEST_PLAYER_CS _csSuggestPlayer = null;
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"csSuggestPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SUGGEST_PLAYER_CS csSuggestPlayer
		{
			get { return _csSuggestPlayer; }
			set { _csSuggestPlayer = value; }
		}
		private CMD_WATCH_PLAYER_CS _csWatchPlayer = null;
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"csWatchPlayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_WATCH_PLAYER_CS csWatchPlayer
		{
			get { return _csWatchPlayer; }
			set { _csWatchPlayer = value; }
		}
		private CMD_SEND_DANMU_CS _csSendDanmu = null;
		/// <summary>
		/// Each payload's body is prefixed by its byte length as a varint. A 200-byte body needs a
		/// two-byte prefix, 0xC8 0x01, so this payload costs 2 key bytes + 2 length bytes + 200
		/// body bytes = 204 bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"csSendDanmu", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SEND_DANMU_CS csSendDanmu
		{
			get { return _csSendDanmu; }
			set { _csSendDanmu = value; }
		}
		private CMD_VOICE_MSG_CS _csVoiceMsg = null;
		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"csVoiceMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_VOICE_MSG_CS csVoiceMsg
		{
			get { return _csVoiceMsg; }
			set { _csVoiceMsg = value; }
		}
		private CMD_BAN_VOICE_CS _csBanVoice = null;
		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"csBanVoice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_BAN_VOICE_CS csBanVoice
		{
			get { return _csBanVoice; }
			set { _csBanVoice = value; }
		}
		private CMD_BAN_DANMU_CS _csBanDanmu = null;
		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"csBanDanmu", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_BAN_DANMU_CS csBanDanmu
		{
			get { return _csBanDanmu; }
			set { _csBanDanmu = value; }
		}
		/// <summary>
		/// Changing the type of a member while keeping its tag still leaves wire type 2, so peers
		/// keep reading the bytes. They then interpret the nested fields with the other type's tag
		/// layout, which yields wrong values rather than an error.
		/// </summary>
		private CMD_UDP_CHANNEL_CS _csReqUdpChannel = null;
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"csReqUdpChannel", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_UDP_CHANNEL_CS csReqUdpChannel
		{
			get { return _csReqUdpChannel; }
			set { _csReqUdpChannel = value; }
		}
		private CMD_INVITE_FRIEND_CS _csInviteFriend = null;
		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"csInviteFriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_INVITE_FRIEND_CS csInviteFriend
		{
			get { return _csInviteFriend; }
			set { _csInviteFriend = value; }
		}
		private CMD_ANSWER_FRIEND_INVIATE_CS _csAnswerFriendInvate = null;
		/// <summary>
		/// The property spelling and the Name argument do not take part in binary decoding.
		/// Renaming this property to another spelling leaves the encoding unchanged as long as tag
		/// 43 stays.
		/// </summary>
		[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"csAnswerFriendInvate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ANSWER_FRIEND_INVIATE_CS csAnswerFriendInvate
		{
			get { return _csAnswerFriendInvate; }
			set { _csAnswerFriendInvate = value; }
		}
		private CMD_FIGHT_COMMAND_CS _csFightCommand = null;
		[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"csFightCommand", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_FIGHT_COMMAND_CS csFightCommand
		{
			get { return _csFightCommand; }
			set { _csFightCommand = value; }
		}
		private CMD_RANK_CS _csRankCommand = null;
		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"csRankCommand", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RANK_CS csRankCommand
		{
			get { return _csRankCommand; }
			set { _csRankCommand = value; }
		}
		private CMD_GAME_FINISH_VOTE_CS _csGameFinishVote = null;
		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"csGameFinishVote", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_GAME_FINISH_VOTE_CS csGameFinishVote
		{
			get { return _csGameFinishVote; }
			set { _csGameFinishVote = value; }
		}
		private CMD_MAIL_DELETE_CS _csMailDelete = null;
		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"csMailDelete", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_MAIL_DELETE_CS csMailDelete
		{
			get { return _csMailDelete; }
			set { _csMailDelete = value; }
		}
		private CMD_MAIL_GET_ATTACHMENT_CS _csMailGetAttachment = null;
		[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"csMailGetAttachment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_MAIL_GET_ATTACHMENT_CS csMailGetAttachment
		{
			get { return _csMailGetAttachment; }
			set { _csMailGetAttachment = value; }
		}
		/// <summary>
		/// Within any one payload type the same rules apply recursively: a nested null reference
		/// writes nothing, and a nested non-null one is written with its own key and length.
		/// </summary>
		private CMD_GET_TEAMLIST_CS _csGetTeamList = null;
		[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"csGetTeamList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_GET_TEAMLIST_CS csGetTeamList
		{
			get { return _csGetTeamList; }
			set { _csGetTeamList = value; }
		}
		private CMD_CREATE_TEAM_CS _csCreateTeam = null;
		[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"csCreateTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CREATE_TEAM_CS csCreateTeam
		{
			get { return _csCreateTeam; }
			set { _csCreateTeam = value; }
		}
		private CMD_REQ_JOIN_TEAM_CS _csReqJoinTeam = null;
		[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"csReqJoinTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_REQ_JOIN_TEAM_CS csReqJoinTeam
		{
			get { return _csReqJoinTeam; }
			set { _csReqJoinTeam = value; }
		}
		private CMD_QUIT_TEAM_CS _csQuitTeam = null;
		[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"csQuitTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUIT_TEAM_CS csQuitTeam
		{
			get { return _csQuitTeam; }
			set { _csQuitTeam = value; }
		}
		private CMD_TEAM_CHANGE_RIGHT_CS _csTeamChangeRight = null;
		[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"csTeamChangeRight", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_CHANGE_RIGHT_CS csTeamChangeRight
		{
			get { return _csTeamChangeRight; }
			set { _csTeamChangeRight = value; }
		}
		private CMD_TEAM_JOIN_MATCH_CS _csTeamJoinMatch = null;
		[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"csTeamJoinMatch", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_JOIN_MATCH_CS csTeamJoinMatch
		{
			get { return _csTeamJoinMatch; }
			set { _csTeamJoinMatch = value; }
		}
		private CMD_TEAM_GET_GROUPLIST_CS _csGetTeamGroupList = null;
		[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"csGetTeamGroupList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GET_GROUPLIST_CS csGetTeamGroupList
		{
			get { return _csGetTeamGroupList; }
			set { _csGetTeamGroupList = value; }
		}
		private CMD_TEAM_GROUP_INVITE_CS _csTeamGroupInvite = null;
		[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"csTeamGroupInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GROUP_INVITE_CS csTeamGroupInvite
		{
			get { return _csTeamGroupInvite; }
			set { _csTeamGroupInvite = value; }
		}
		/// <summary>
		/// Field order in the stream does not have to follow declaration order. protobuf-net reads
		/// fields in whatever order they arrive and assigns each to the member with the matching
		/// tag.
		/// </summary>
		private CMD_TEAM_GROUP_INVITE_ANSWER_CS _csTeamGroupInviteAnswer = null;
		[global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"csTeamGroupInviteAnswer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GROUP_INVITE_ANSWER_CS csTeamGroupInviteAnswer
		{
			get { return _csTeamGroupInviteAnswer; }
			set { _csTeamGroupInviteAnswer = value; }
		}
		private CMD_TEAM_GROUP_FORCE_LEAVE_CS _csTeamGroupForceLeave = null;
		[global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"csTeamGroupForceLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GROUP_FORCE_LEAVE_CS csTeamGroupForceLeave
		{
			get { return _csTeamGroupForceLeave; }
			set { _csTeamGroupForceLeave = value; }
		}
		private CMD_TEAM_GROUP_LEAVE_CS _csTeamGroupLeave = null;
		[global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"csTeamGroupLeave", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GROUP_LEAVE_CS csTeamGroupLeave
		{
			get { return _csTeamGroupLeave; }
			set { _csTeamGroupLeave = value; }
		}
		private CMD_TEAM_SEARCH_CS _csTeamsearch = null;
		[global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"csTeamsearch", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_SEARCH_CS csTeamsearch
		{
			get { return _csTeamsearch; }
			set { _csTeamsearch = value; }
		}
		private CMD_MAIL_READ_CS _csReadMail = null;
		[global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"csReadMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_MAIL_READ_CS csReadMail
		{
			get { return _csReadMail; }
			set { _csReadMail = value; }
		}
		private CMD_TEAM_GET_PLAYER_TEAM_INFO_CS _csReqPlayerTeamInfo = null;
		[global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"csReqPlayerTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GET_PLAYER_TEAM_INFO_CS csReqPlayerTeamInfo
		{
			get { return _csReqPlayerTeamInfo; }
			set { _csReqPlayerTeamInfo = value; }
		}
		private CMD_TEAM_GET_TEAMINFO_CS _csGetTeamInfo = null;
		[global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"csGetTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GET_TEAMINFO_CS csGetTeamInfo
		{
			get { return _csGetTeamInfo; }
			set { _csGetTeamInfo = value; }
		}
		private CMD_TEAM_GET_MEMBER_LIST_CS _csGetMemberList = null;
		[global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"csGetMemberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GET_MEMBER_LIST_CS csGetMemberList
		{
			get { return _csGetMemberList; }
			set { _csGetMemberList = value; }
		}
		private CMD_TEAM_APPLY_PROCESS_CS _csApplyProcess = null;
		[global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"csApplyProcess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_APPLY_PROCESS_CS csApplyProcess
		{
			get { return _csApplyProcess; }
			set { _csApplyProcess = value; }
		}
		private CMD_TEAM_GET_APPLY_LIST_CS _csGetTeamApplyList = null;
		[global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"csGetTeamApplyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GET_APPLY_LIST_CS csGetTeamApplyList
		{
			get { return _csGetTeamApplyList; }
			set { _csGetTeamApplyList = value; }
		}
		private CMD_CHAMPIONSHIP_CLICK_ATTEND_CS _csChampionshipClickAttend = null;
		[global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"csChampionshipClickAttend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHAMPIONSHIP_CLICK_ATTEND_CS csChampionshipClickAttend
		{
			get { return _csChampionshipClickAttend; }
			set { _csChampionshipClickAttend = value; }
		}
		private CMD_CHAMPIONSHIP_QUERY_DETAIL_CS _csChampionshipQueryDetail = null;
		[global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"csChampionshipQueryDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHAMPIONSHIP_QUERY_DETAIL_CS csChampionshipQueryDetail
		{
			get { return _csChampionshipQueryDetail; }
			set { _csChampionshipQueryDetail = value; }
		}
		private CMD_CHAMPIONSHIP_CLICK_START_CS _csChampionshipClickStart = null;
		/// <summary>
		/// The tags jump from 68 to 70 here. Tag 69 matches no member, so any field carrying it is
		/// kept in the extension store rather than assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"csChampionshipClickStart", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHAMPIONSHIP_CLICK_START_CS csChampionshipClickStart
		{
			get { return _csChampionshipClickStart; }
			set { _csChampionshipClickStart = value; }
		}
		private CMD_CHAMPIONSHIP_CHG_TANK_CS _csChampionshipChgTank = null;
		[global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"csChampionshipChgTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHAMPIONSHIP_CHG_TANK_CS csChampionshipChgTank
		{
			get { return _csChampionshipChgTank; }
			set { _csChampionshipChgTank = value; }
		}
		private CMD_CHAMPIONSHIP_QUERY_LIST_CS _csQueryChampionshipList = null;
		[global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"csQueryChampionshipList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHAMPIONSHIP_QUERY_LIST_CS csQueryChampionshipList
		{
			get { return _csQueryChampionshipList; }
			set { _csQueryChampionshipList = value; }
		}
		private CMD_TEAM_GET_INVITELIST_CS _csGetGroupInviteList = null;
		[global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"csGetGroupInviteList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_GET_INVITELIST_CS csGetGroupInviteList
		{
			get { return _csGetGroupInviteList; }
			set { _csGetGroupInviteList = value; }
		}
		private CMD_TEAM_APPOINT_COMMANDER_CS _csAppointCommander = null;
		[global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"csAppointCommander", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_APPOINT_COMMANDER_CS csAppointCommander
		{
			get { return _csAppointCommander; }
			set { _csAppointCommander = value; }
		}
		private CMD_TEAM_CHANGE_INFO_CS _csChangeFightTeamInfo = null;
		[global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"csChangeFightTeamInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_CHANGE_INFO_CS csChangeFightTeamInfo
		{
			get { return _csChangeFightTeamInfo; }
			set { _csChangeFightTeamInfo = value; }
		}
		private CMD_QUIT_FORCE_TEAM_CS _csQuitForceFightTeam = null;
		[global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"csQuitForceFightTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUIT_FORCE_TEAM_CS csQuitForceFightTeam
		{
			get { return _csQuitForceFightTeam; }
			set { _csQuitForceFightTeam = value; }
		}
		private CMD_TEAM_EXPANDCAPACITY_CS _csExpandCapacity = null;
		[global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"csExpandCapacity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_EXPANDCAPACITY_CS csExpandCapacity
		{
			get { return _csExpandCapacity; }
			set { _csExpandCapacity = value; }
		}
		/// <summary>
		/// The property getters perform no work, so inspecting a decoded message costs only field
		/// reads. The decoding cost is paid once, when protobuf-net builds every present payload.
		/// </summary>
		private CMD_TEAM_APPLY_RED_CS _csApplyRed = null;
		[global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"csApplyRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_APPLY_RED_CS csApplyRed
		{
			get { return _csApplyRed; }
			set { _csApplyRed = value; }
		}
		private CMD_TEAM_LOGIN_CS _csTeamLogin = null;
		[global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"csTeamLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_LOGIN_CS csTeamLogin
		{
			get { return _csTeamLogin; }
			set { _csTeamLogin = value; }
		}
		private CMD_TEAM_CHAT_SEND_CS _csTeamChatSend = null;
		[global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"csTeamChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_CHAT_SEND_CS csTeamChatSend
		{
			get { return _csTeamChatSend; }
			set { _csTeamChatSend = value; }
		}
		private CMD_TEAM_FIGHTTEAM_INVITE_CS _csTeamFightTeamInvite = null;
		[global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"csTeamFightTeamInvite", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_FIGHTTEAM_INVITE_CS csTeamFightTeamInvite
		{
			get { return _csTeamFightTeamInvite; }
			set { _csTeamFightTeamInvite = value; }
		}
		private CMD_TEAM_QUEUE_UUID_CS _csTeamQueueUUID = null;
		[global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"csTeamQueueUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_QUEUE_UUID_CS csTeamQueueUUID
		{
			get { return _csTeamQueueUUID; }
			set { _csTeamQueueUUID = value; }
		}
		private CM_SET_ACCOUNT_PROFILE_CS _csSetProfile = null;
		[global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"csSetProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CM_SET_ACCOUNT_PROFILE_CS csSetProfile
		{
			get { return _csSetProfile; }
			set { _csSetProfile = value; }
		}
		private CMD_TEAM_HONOR_QUEUE_CS _csTeamHonorQueue = null;
		[global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"csTeamHonorQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_HONOR_QUEUE_CS csTeamHonorQueue
		{
			get { return _csTeamHonorQueue; }
			set { _csTeamHonorQueue = value; }
		}
		private CMD_PLAYERINFO_ACHIEVEMENT_CS _csPlayerInfoAchievement = null;
		[global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"csPlayerInfoAchievement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PLAYERINFO_ACHIEVEMENT_CS csPlayerInfoAchievement
		{
			get { return _csPlayerInfoAchievement; }
			set { _csPlayerInfoAchievement = value; }
		}
		private CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_CS _csPlayerInfoAchievementReceive = null;
		[global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"csPlayerInfoAchievementReceive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PLAYERINFO_ACHIEVEMENT_RECEIVE_CS csPlayerInfoAchievementReceive
		{
			get { return _csPlayerInfoAchievementReceive; }
			set { _csPlayerInfoAchievementReceive = value; }
		}
		private CMD_PLAYERINFO_ACHIEVEMENT_RED_CS _csPlayerInfoAchievementRed = null;
		[global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"csPlayerInfoAchievementRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PLAYERINFO_ACHIEVEMENT_RED_CS csPlayerInfoAchievementRed
		{
			get { return _csPlayerInfoAchievementRed; }
			set { _csPlayerInfoAchievementRed = value; }
		}
		/// <summary>
		/// Each length-delimited field can be skipped by a reader using its length prefix alone.
		/// That is how fields with tags this class does not declare can be stepped over and kept
		/// intact in the extension store.
		/// </summary>
		private CMD_CREATE_CUSTOMER_CHAMPIONSHIP_CS _csCreateCustomerChampionship = null;
		[global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"csCreateCustomerChampionship", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CREATE_CUSTOMER_CHAMPIONSHIP_CS csCreateCustomerChampionship
		{
			get { return _csCreateCustomerChampionship; }
			set { _csCreateCustomerChampionship = value; }
		}
		private CMD_PLAYERINFO_ACHIVEMENT_LOGIN_CS _csPlayerInfoAchivementLogin = null;
		[global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"csPlayerInfoAchivementLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PLAYERINFO_ACHIVEMENT_LOGIN_CS csPlayerInfoAchivementLogin
		{
			get { return _csPlayerInfoAchivementLogin; }
			set { _csPlayerInfoAchivementLogin = value; }
		}
		private CMD_TEAM_MEMBER_UPDATE_CS _csTeamMemberUpdate = null;
		[global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"csTeamMemberUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_MEMBER_UPDATE_CS csTeamMemberUpdate
		{
			get { return _csTeamMemberUpdate; }
			set { _csTeamMemberUpdate = value; }
		}
		private CMD_SEVEN_DAYAWARD_GETAWARD_CS _csSevenDayAwardGet = null;
		[global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"csSevenDayAwardGet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SEVEN_DAYAWARD_GETAWARD_CS csSevenDayAwardGet
		{
			get { return _csSevenDayAwardGet; }
			set { _csSevenDayAwardGet = value; }
		}
		private CMD_QUERY_SEVEN_DAYAWARD_CS _csQuerySevenDayAward = null;
		[global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"csQuerySevenDayAward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_SEVEN_DAYAWARD_CS csQuerySevenDayAward
		{
			get { return _csQuerySevenDayAward; }
			set { _csQuerySevenDayAward = value; }
		}
		private CMD_GUIDE_STEP_CS _csGuideStep = null;
		[global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"csGuideStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_GUIDE_STEP_CS csGuideStep
		{
			get { return _csGuideStep; }
			set { _csGuideStep = value; }
		}
		private CMD_DAY_TASK_REQ_CS _csDayTaskReq = null;
		[global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"csDayTaskReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DAY_TASK_REQ_CS csDayTaskReq
		{
			get { return _csDayTaskReq; }
			set { _csDayTaskReq = value; }
		}
		private CMD_DAY_TASK_GET_REWARD_CS _csDayTaskGetReward = null;
		[global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"csDayTaskGetReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DAY_TASK_GET_REWARD_CS csDayTaskGetReward
		{
			get { return _csDayTaskGetReward; }
			set { _csDayTaskGetReward = value; }
		}
		private CMD_DAY_TASK_REQ_RED_CS _csDayTaskReqRed = null;
		[global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"csDayTaskReqRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DAY_TASK_REQ_RED_CS csDayTaskReqRed
		{
			get { return _csDayTaskReqRed; }
			set { _csDayTaskReqRed = value; }
		}
		private CMD_DAY_TASK_GET_CHEST_REWARD_CS _csDayTaskGetChestReward = null;
		[global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"csDayTaskGetChestReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DAY_TASK_GET_CHEST_REWARD_CS csDayTaskGetChestReward
		{
			get { return _csDayTaskGetChestReward; }
			set { _csDayTaskGetChestReward = value; }
		}
		private CMD_DAY_TASK_SHARE_CS _csDayTaskShare = null;
		[global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"csDayTaskShare", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_DAY_TASK_SHARE_CS csDayTaskShare
		{
			get { return _csDayTaskShare; }
			set { _csDayTaskShare = value; }
		}
		private CMD_REQ_ITEMBAG_INFO_CS _csReqItemBagInfo = null;
		[global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"csReqItemBagInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_REQ_ITEMBAG_INFO_CS csReqItemBagInfo
		{
			get { return _csReqItemBagInfo; }
			set { _csReqItemBagInfo = value; }
		}
		private CMD_RUNE_ON_ITEM_CS _csRuneOnItem = null;
		/// <summary>
		/// Tag 100 gives key 100 * 8 + 2 = 802, written as 0xA2 0x06. All payload keys from tag 16
		/// up to the last tag here stay two bytes long.
		/// </summary>
		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"csRuneOnItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RUNE_ON_ITEM_CS csRuneOnItem
		{
			get { return _csRuneOnItem; }
			set { _csRuneOnItem = value; }
		}
		private CMD_RUNE_DOWN_ITEM_CS _csRuneDownItem = null;
		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"csRuneDownItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RUNE_DOWN_ITEM_CS csRuneDownItem
		{
			get { return _csRuneDownItem; }
			set { _csRuneDownItem = value; }
		}
		private CMD_OPEN_CHEST_CS _csOpenChest = null;
		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"csOpenChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_OPEN_CHEST_CS csOpenChest
		{
			get { return _csOpenChest; }
			set { _csOpenChest = value; }
		}
		private CMD_OPEN_CHEST_DETAIL_CS _csOpenChestDetail = null;
		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"csOpenChestDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_OPEN_CHEST_DETAIL_CS csOpenChestDetail
		{
			get { return _csOpenChestDetail; }
			set { _csOpenChestDetail = value; }
		}
		private CMD_OPEN_RUNE_RED_CS _csOpenRuneRed = null;
		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"csOpenRuneRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_OPEN_RUNE_RED_CS csOpenRuneRed
		{
			get { return _csOpenRuneRed; }
			set { _csOpenRuneRed = value; }
		}
		private CMD_QUERY_SHOP_CS _csQueryShop = null;
		[global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"csQueryShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_SHOP_CS csQueryShop
		{
			get { return _csQueryShop; }
			set { _csQueryShop = value; }
		}
		private CMD_REQ_RUNEPAGE_INFO_CS _csReqRuneInfo = null;
		[global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"csReqRuneInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_REQ_RUNEPAGE_INFO_CS csReqRuneInfo
		{
			get { return _csReqRuneInfo; }
			set { _csReqRuneInfo = value; }
		}
		private CMD_CDKEY_COVERT_CS _csConvertCDKey = null;
		[global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"csConvertCDKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CDKEY_COVERT_CS csConvertCDKey
		{
			get { return _csConvertCDKey; }
			set { _csConvertCDKey = value; }
		}
		private CMD_SELL_RUNEITEM_CS _csSellRuneItem = null;
		[global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"csSellRuneItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SELL_RUNEITEM_CS csSellRuneItem
		{
			get { return _csSellRuneItem; }
			set { _csSellRuneItem = value; }
		}
		private CMD_ONEKEY_RUNE_DOWN_ITEM_CS _csOneKeyRuneDownItem = null;
		[global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"csOneKeyRuneDownItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ONEKEY_RUNE_DOWN_ITEM_CS csOneKeyRuneDownItem
		{
			get { return _csOneKeyRuneDownItem; }
			set { _csOneKeyRuneDownItem = value; }
		}
		private CMD_CREATE_NEW_RUNE_PAGE_CS _csCreateNewRunePage = null;
		[global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"csCreateNewRunePage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CREATE_NEW_RUNE_PAGE_CS csCreateNewRunePage
		{
			get { return _csCreateNewRunePage; }
			set { _csCreateNewRunePage = value; }
		}
		private CMD_CHANGE_RUNE_PAGE_NAME_CS _csChangeRunePageName = null;
		[global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"csChangeRunePageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHANGE_RUNE_PAGE_NAME_CS csChangeRunePageName
		{
			get { return _csChangeRunePageName; }
			set { _csChangeRunePageName = value; }
		}
		private CMD_OPEN_RUNE_SLOT_CS _csOpenRuneSlot = null;
		[global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"csOpenRuneSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_OPEN_RUNE_SLOT_CS csOpenRuneSlot
		{
			get { return _csOpenRuneSlot; }
			set { _csOpenRuneSlot = value; }
		}
		private CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_CS _csReqRunePageBriefInfoInRoom = null;
		[global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"csReqRunePageBriefInfoInRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_REQ_RUNEPAGE_BRIEF_INFO_IN_ROOM_CS csReqRunePageBriefInfoInRoom
		{
			get { return _csReqRunePageBriefInfoInRoom; }
			set { _csReqRunePageBriefInfoInRoom = value; }
		}
		/// <summary>
		/// Type and property names in this class are used exactly as written by both sides of the
		/// contract. Only the tag number, 114 here, and the nested type's own layout decide how the
		/// bytes are read.
		/// </summary>
		private CMD_USE_RUNEPAGE_IN_ROOM_CS _csUserRunePageInRoom = null;
		[global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"csUserRunePageInRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_USE_RUNEPAGE_IN_ROOM_CS csUserRunePageInRoom
		{
			get { return _csUserRunePageInRoom; }
			set { _csUserRunePageInRoom = value; }
		}
		private CMD_QUERY_SIGNIN_CS _csQuerySignin = null;
		[global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"csQuerySignin", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_SIGNIN_CS csQuerySignin
		{
			get { return _csQuerySignin; }
			set { _csQuerySignin = value; }
		}
		private CMD_QUERY_IF_HAVE_GUID_CS _csQueryIfHaveGuid = null;
		[global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"csQueryIfHaveGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_IF_HAVE_GUID_CS csQueryIfHaveGuid
		{
			get { return _csQueryIfHaveGuid; }
			set { _csQueryIfHaveGuid = value; }
		}
		private CMD_REQ_IF_SKIP_GUID_CS _csReqIfSkip = null;
		[global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"csReqIfSkip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_REQ_IF_SKIP_GUID_CS csReqIfSkip
		{
			get { return _csReqIfSkip; }
			set { _csReqIfSkip = value; }
		}
		private CMD_RESET_ANZHUANG_RED_CS _csResetAnzhuangRed = null;
		[global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"csResetAnzhuangRed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RESET_ANZHUANG_RED_CS csResetAnzhuangRed
		{
			get { return _csResetAnzhuangRed; }
			set { _csResetAnzhuangRed = value; }
		}
		private CMD_USE_TMPSKILL_CS _csUseTmpSkill = null;
		[global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"csUseTmpSkill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_USE_TMPSKILL_CS csUseTmpSkill
		{
			get { return _csUseTmpSkill; }
			set { _csUseTmpSkill = value; }
		}
		private CMD_PROP_UPGRADE_CHOOSE_CS _csChoosePropUpgrade = null;
		[global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"csChoosePropUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PROP_UPGRADE_CHOOSE_CS csChoosePropUpgrade
		{
			get { return _csChoosePropUpgrade; }
			set { _csChoosePropUpgrade = value; }
		}
		private CMD_PROP_UPGRADE_NOTICE_CHOOSE_CS _csChooseNoticeNotice = null;
		[global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"csChooseNoticeNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PROP_UPGRADE_NOTICE_CHOOSE_CS csChooseNoticeNotice
		{
			get { return _csChooseNoticeNotice; }
			set { _csChooseNoticeNotice = value; }
		}
		private CMD_QUERY_FUNC_OPEN_CS _csQueryFuncOpen = null;
		[global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"csQueryFuncOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_FUNC_OPEN_CS csQueryFuncOpen
		{
			get { return _csQueryFuncOpen; }
			set { _csQueryFuncOpen = value; }
		}
		private CMD_BUY_PRODUCT_CS _csBuyProduct = null;
		[global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"csBuyProduct", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_BUY_PRODUCT_CS csBuyProduct
		{
			get { return _csBuyProduct; }
			set { _csBuyProduct = value; }
		}
		private CMD_TANK_PROP_UPGRADE_CS _csTankPropUpgrade = null;
		[global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"csTankPropUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TANK_PROP_UPGRADE_CS csTankPropUpgrade
		{
			get { return _csTankPropUpgrade; }
			set { _csTankPropUpgrade = value; }
		}
		private CMD_CHAT_CS _csChat = null;
		[global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"csChat", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHAT_CS csChat
		{
			get { return _csChat; }
			set { _csChat = value; }
		}
		private CMD_PAY_SUCCESS_CS _csPaySuccess = null;
		[global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"csPaySuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_PAY_SUCCESS_CS csPaySuccess
		{
			get { return _csPaySuccess; }
			set { _csPaySuccess = value; }
		}
		private CMD_ROOM_CHAT_SEND_CS _csRoomChatSend = null;
		[global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"csRoomChatSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ROOM_CHAT_SEND_CS csRoomChatSend
		{
			get { return _csRoomChatSend; }
			set { _csRoomChatSend = value; }
		}
		/// <summary>
		/// protobuf-net's deep-clone call encodes and decodes the whole message. The clone
		/// therefore gets new payload instances, unlike an assignment of references between two
		/// messages.
		/// </summary>
		private CMD_QUERY_ROOM_CS _csQueryRoom = null;
		[global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"csQueryRoom", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_ROOM_CS csQueryRoom
		{
			get { return _csQueryRoom; }
			set { _csQueryRoom = value; }
		}
		private CMD_TEAM_CHATHISTORY_QUEUE_CS _csTeamChatHistoryQueue = null;
		[global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"csTeamChatHistoryQueue", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_TEAM_CHATHISTORY_QUEUE_CS csTeamChatHistoryQueue
		{
			get { return _csTeamChatHistoryQueue; }
			set { _csTeamChatHistoryQueue = value; }
		}
		private CMD_MOBILE_AD_EVENT_CS _csMobileAdEvent = null;
		[global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"csMobileAdEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_MOBILE_AD_EVENT_CS csMobileAdEvent
		{
			get { return _csMobileAdEvent; }
			set { _csMobileAdEvent = value; }
		}
		private CMD_CONTRIBUTION_TEAM_CS _csContributionTeam = null;
		[global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"csContributionTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CONTRIBUTION_TEAM_CS csContributionTeam
		{
			get { return _csContributionTeam; }
			set { _csContributionTeam = value; }
		}
		private CMD_CHEST_COUNTDOWN_CS _csChestCountdown = null;
		[global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"csChestCountdown", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHEST_COUNTDOWN_CS csChestCountdown
		{
			get { return _csChestCountdown; }
			set { _csChestCountdown = value; }
		}
		private CMD_SAVE_INVITATIONCODE_CS _csSaveInvitationCode = null;
		[global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"csSaveInvitationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SAVE_INVITATIONCODE_CS csSaveInvitationCode
		{
			get { return _csSaveInvitationCode; }
			set { _csSaveInvitationCode = value; }
		}
		private CMD_QUERY_RANKNUMBERICAL_CS _csQueryRanknumberical = null;
		[global::ProtoBuf.ProtoMember(134, IsRequired = false, Name=@"csQueryRanknumberical", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_RANKNUMBERICAL_CS csQueryRanknumberical
		{
			get { return _csQueryRanknumberical; }
			set { _csQueryRanknumberical = value; }
		}
		private CMD_QUERY_RANKNUMBERICAL_REWARD_CS _csQueryRanknumbericalReward = null;
		[global::ProtoBuf.ProtoMember(135, IsRequired = false, Name=@"csQueryRanknumbericalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_RANKNUMBERICAL_REWARD_CS csQueryRanknumbericalReward
		{
			get { return _csQueryRanknumbericalReward; }
			set { _csQueryRanknumbericalReward = value; }
		}
		private CMD_RECEIVE_RANKNUMBERICAL_REWARD_CS _csReceiveRanknumbericalReward = null;
		[global::ProtoBuf.ProtoMember(136, IsRequired = false, Name=@"csReceiveRanknumbericalReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_RECEIVE_RANKNUMBERICAL_REWARD_CS csReceiveRanknumbericalReward
		{
			get { return _csReceiveRanknumbericalReward; }
			set { _csReceiveRanknumbericalReward = value; }
		}
		private CMD_QUERY_PLAYER_DIY_MAP_CS _csQueryPlayerDIYMap = null;
		/// <summary>
		/// The tags jump from 136 to 138 here. Tag 137 matches no member, and fields carrying it go
		/// to the extension store like any other undeclared tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(138, IsRequired = false, Name=@"csQueryPlayerDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_QUERY_PLAYER_DIY_MAP_CS csQueryPlayerDIYMap
		{
			get { return _csQueryPlayerDIYMap; }
			set { _csQueryPlayerDIYMap = value; }
		}
		private CMD_SAVE_PLAYER_DIY_MAP_CS _csSavePlayerDIYMap = null;
		[global::ProtoBuf.ProtoMember(139, IsRequired = false, Name=@"csSavePlayerDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SAVE_PLAYER_DIY_MAP_CS csSavePlayerDIYMap
		{
			get { return _csSavePlayerDIYMap; }
			set { _csSavePlayerDIYMap = value; }
		}
		private CMD_ACTIVE_PLAYER_DIY_MAP_CS _csActivePlayerDIYMap = null;
		[global::ProtoBuf.ProtoMember(140, IsRequired = false, Name=@"csActivePlayerDIYMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_ACTIVE_PLAYER_DIY_MAP_CS csActivePlayerDIYMap
		{
			get { return _csActivePlayerDIYMap; }
			set { _csActivePlayerDIYMap = value; }
		}
		private CMD_SAVE_COMMANDER_TANK_CS _csSaveCommanderTank = null;
		[global::ProtoBuf.ProtoMember(141, IsRequired = false, Name=@"csSaveCommanderTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_SAVE_COMMANDER_TANK_CS csSaveCommanderTank
		{
			get { return _csSaveCommanderTank; }
			set { _csSaveCommanderTank = value; }
		}
		private CMD_USE_COMMANDER_TANK_CS _csUseCommanderTank = null;
		[global::ProtoBuf.ProtoMember(142, IsRequired = false, Name=@"csUseCommanderTank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_USE_COMMANDER_TANK_CS csUseCommanderTank
		{
			get { return _csUseCommanderTank; }
			set { _csUseCommanderTank = value; }
		}
		private CMD_UPGRADE_PLAYER_DIY_MAP_CS _csUpgradePlayerDiyMap = null;
		[global::ProtoBuf.ProtoMember(143, IsRequired = false, Name=@"csUpgradePlayerDiyMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_UPGRADE_PLAYER_DIY_MAP_CS csUpgradePlayerDiyMap
		{
			get { return _csUpgradePlayerDiyMap; }
			set { _csUpgradePlayerDiyMap = value; }
		}
		private CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS _csNotifyUngradingitemPlayerDiyMap = null;
		[global::ProtoBuf.ProtoMember(144, IsRequired = false, Name=@"csNotifyUngradingitemPlayerDiyMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_NOTIFY_UNGRADINGITEM_PLAYER_DIY_MAP_CS csNotifyUngradingitemPlayerDiyMap
		{
			get { return _csNotifyUngradingitemPlayerDiyMap; }
			set { _csNotifyUngradingitemPlayerDiyMap = value; }
		}
		private CMD_CHANGE_TANK_IN_BATTLE_CS _csChangeTankInBattle = null;
		[global::ProtoBuf.ProtoMember(145, IsRequired = false, Name=@"csChangeTankInBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_CHANGE_TANK_IN_BATTLE_CS csChangeTankInBattle
		{
			get { return _csChangeTankInBattle; }
			set { _csChangeTankInBattle = value; }
		}
		private CMD_UPDATE_GUIDESTEP_CS _csUpdateGuideStep = null;
		[global::ProtoBuf.ProtoMember(146, IsRequired = false, Name=@"csUpdateGuideStep", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_UPDATE_GUIDESTEP_CS csUpdateGuideStep
		{
			get { return _csUpdateGuideStep; }
			set { _csUpdateGuideStep = value; }
		}
		/// <summary>
		/// This member has the highest tag, 147, whose key 147 * 8 + 2 = 1178 is written as 0x9A
		/// 0x09. A member added with a new tag must avoid 19000 to 19999, which the protobuf format
		/// reserves.
		/// </summary>
		private CMD_REQ_BIGSKILLSTATE_CS _csReqBigSkillState = null;
		[global::ProtoBuf.ProtoMember(147, IsRequired = false, Name=@"csReqBigSkillState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CMD_REQ_BIGSKILLSTATE_CS csReqBigSkillState
		{
			get { return _csReqBigSkillState; }
			set { _csReqBigSkillState = value; }
		}
		/// <summary>
		/// Holds fields whose tags match no member of this class. It starts null and is created
		/// only when protobuf-net first needs to store such a field.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net calls this during decoding with createIfMissing true to stash unknown
		/// fields. During encoding it calls it with false so it can write those stored fields back.
		/// Extensible.GetExtensionObject creates the store only when asked to and takes the field
		/// by ref so the new instance is kept here. As a result, a message decoded and re-encoded
		/// without changes keeps every field whose tag this class does not declare.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
