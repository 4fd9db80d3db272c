/*
 * Defines protobuf-net message contracts that the ProtoBuf serializer turns into and out of the
 * wire format. The outer command types only hold lists or single instances of the item types, such
 * as hit lists, move lists, game results, member rows and player-appear entries. Every class has
 * the same layout: private backing fields, public properties whose ProtoMember tag and DataFormat
 * fix the encoding, and an extension slot that keeps unknown fields. None of the classes has any
 * logic of its own. Code that sends or reads these messages fills or reads the properties, and the
 * serializer does all encoding, decoding and merging.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace GSProto
{
	/// <summary>
	/// Holds only a repeated list of BulletHitInfo entries under tag 1, so an instance with no hits
	/// encodes to an empty message.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "CMD_BULLET_DISAPPEAR_SC")]
	public class CMD_BULLET_DISAPPEAR_SC : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Lazily created by GetExtensionObject; it holds fields whose tags this class doesn't
		/// declare, so they survive a read-then-write round trip.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Readonly and created at construction, so the list is never null. protobuf-net therefore
		/// adds decoded items to this same instance instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::GSProto.BulletHitInfo> _szHitList = new global::System.Collections.Generic.List<global::GSProto.BulletHitInfo>();

		/// <summary>
		/// Get-only repeated member. Deserializing into an instance that already holds entries
		/// appends to them: merging a message with 3 hits into an object that has 2 leaves 5, so
		/// clear the list first when reusing an object.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = "szHitList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::GSProto.BulletHitInfo> szHitList
		{
			get
			{
				return this._szHitList;
			}
		}

		/// <summary>
		/// Explicit IExtensible implementation that the serializer calls. When createIfMissing is
		/// false and nothing unknown was read, it can return null rather than allocating storage.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Describes one bullet. Tags 1 to 3 are required, so they are written on every serialization
	/// even when zero, while tags 4 to 7 are omitted whenever they equal their DefaultValue.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "BulletBaseInfo")]
	public class BulletBaseInfo : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private int _bulletHandle;

		private global::GSProto.PBVector3 _pos;

		private float _rotation;

		private float _speed;

		private int _iSide;

		private int _masterHandle;

		private int _iBulletId;

		/// <summary>
		/// TwosComplement is a plain varint: small non-negative handles take one or two bytes, but
		/// any negative value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "bulletHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int bulletHandle
		{
			get
			{
				return this._bulletHandle;
			}
			set
			{
				this._bulletHandle = value;
			}
		}

		/// <summary>
		/// Required nested message. Because IsRequired is set, it is written on every
		/// serialization, unlike the optional pos in ReplicateMoveItem.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::GSProto.PBVector3 pos
		{
			get
			{
				return this._pos;
			}
			set
			{
				this._pos = value;
			}
		}

		/// <summary>
		/// FixedSize stores the float as four little-endian bytes, so the value is exact to float
		/// precision and costs the same whatever it holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float rotation
		{
			get
			{
				return this._rotation;
			}
			set
			{
				this._rotation = value;
			}
		}

		/// <summary>
		/// Optional with DefaultValue 0f, so a speed of exactly zero is skipped when writing. A
		/// reader that gets no field keeps the backing field's initial 0, so the two cases look the
		/// same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "speed", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float speed
		{
			get
			{
				return this._speed;
			}
			set
			{
				this._speed = value;
			}
		}

		/// <summary>
		/// Zero is the declared default, so side 0 never reaches the wire, and a receiver can't
		/// tell "side 0" apart from "not sent".
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iSide
		{
			get
			{
				return this._iSide;
			}
			set
			{
				this._iSide = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "masterHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int masterHandle
		{
			get
			{
				return this._masterHandle;
			}
			set
			{
				this._masterHandle = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "iBulletId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iBulletId
		{
			get
			{
				return this._iBulletId;
			}
			set
			{
				this._iBulletId = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Full-precision movement record: handle and deltaTime are always present, while position and
	/// the two angles are sent only when they differ from null or 0f.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "ReplicateMoveItem")]
	public class ReplicateMoveItem : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private int _entityHandle;

		private float _deltaTime;

		private global::GSProto.PBVector3 _pos;

		private float _rotation;

		private float _shootRotation;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int entityHandle
		{
			get
			{
				return this._entityHandle;
			}
			set
			{
				this._entityHandle = value;
			}
		}

		/// <summary>
		/// Required float, so it is written on every serialization even when zero, taking four
		/// bytes each time.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "deltaTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float deltaTime
		{
			get
			{
				return this._deltaTime;
			}
			set
			{
				this._deltaTime = value;
			}
		}

		/// <summary>
		/// DefaultValue(null) means an unset position isn't written, and after reading it stays
		/// null, so readers must check for null before using it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GSProto.PBVector3 pos
		{
			get
			{
				return this._pos;
			}
			set
			{
				this._pos = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "rotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float rotation
		{
			get
			{
				return this._rotation;
			}
			set
			{
				this._rotation = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "shootRotation", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(0f)]
		public float shootRotation
		{
			get
			{
				return this._shootRotation;
			}
			set
			{
				this._shootRotation = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Integer counterpart of ReplicateMoveItem. Position and angles use ZigZag varints instead of
	/// floats, so small values, including negative ones, take only a byte or two. The code here
	/// applies no scaling; any conversion to and from world units happens in its callers.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "ReplicateShortMoveItem")]
	public class ReplicateShortMoveItem : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private int _entityHandle;

		private int _deltaTime;

		private int _posX;

		private int _posZ;

		private int _rotation;

		private int _shootRotation;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "entityHandle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int entityHandle
		{
			get
			{
				return this._entityHandle;
			}
			set
			{
				this._entityHandle = value;
			}
		}

		/// <summary>
		/// Unlike the other integer fields of this class, deltaTime uses TwosComplement, so a
		/// negative value would cost ten bytes instead of the one or two that ZigZag gives.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "deltaTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int deltaTime
		{
			get
			{
				return this._deltaTime;
			}
			set
			{
				this._deltaTime = value;
			}
		}

		/// <summary>
		/// ZigZag maps signed values to unsigned before the varint: -1 becomes 1, 1 becomes 2, and
		/// -250 becomes 499, which fits in two bytes instead of ten. A value of 0 is also the
		/// default and isn't written at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "posX", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int posX
		{
			get
			{
				return this._posX;
			}
			set
			{
				this._posX = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "posZ", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int posZ
		{
			get
			{
				return this._posZ;
			}
			set
			{
				this._posZ = value;
			}
		}

		/// <summary>
		/// The rotation is a whole number with ZigZag encoding: for example -90 maps to 179, which
		/// takes two bytes. The default 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "rotation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int rotation
		{
			get
			{
				return this._rotation;
			}
			set
			{
				this._rotation = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "shootRotation", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int shootRotation
		{
			get
			{
				return this._shootRotation;
			}
			set
			{
				this._shootRotation = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Carries two independent repeated lists under tags 1 and 2. A message may fill either, both
	/// or neither, and readers have to walk both to see every entity in it.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "CMD_REPLICATE_MOVE_SC")]
	public class CMD_REPLICATE_MOVE_SC : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private readonly global::System.Collections.Generic.List<global::GSProto.ReplicateMoveItem> _szMoveList = new global::System.Collections.Generic.List<global::GSProto.ReplicateMoveItem>();

		private readonly global::System.Collections.Generic.List<global::GSProto.ReplicateShortMoveItem> _szShortMoveList = new global::System.Collections.Generic.List<global::GSProto.ReplicateShortMoveItem>();

		[global::ProtoBuf.ProtoMember(1, Name = "szMoveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::GSProto.ReplicateMoveItem> szMoveList
		{
			get
			{
				return this._szMoveList;
			}
		}

		/// <summary>
		/// Like szMoveList, it is get-only and readonly, so decoding appends to whatever the
		/// instance already holds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name = "szShortMoveList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::GSProto.ReplicateShortMoveItem> szShortMoveList
		{
			get
			{
				return this._szShortMoveList;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Per-player end-of-game record. Tags 1 to 3 are always written, and the other members, all
	/// optional with zero, false or null defaults, are sent only when set.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "PlayerGameResult")]
	public class PlayerGameResult : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private int _iRank;

		private int _iKillCount;

		private int _iDeathCount;

		private global::GSProto.AccountSegment _oldSegment;

		private global::GSProto.AccountSegment _segment;

		private int _segChg;

		private int _iMaxContinueKill;

		private int _iHoldCount;

		private int _iGameRule;

		private int _iGameResult;

		private int _iRedScore;

		private int _iBlueScore;

		private int _iGetGold;

		private int _iExternGold;

		private int _iCupCount;

		private int _iSelfSide;

		private int _iAddExp;

		private bool _bInAI;

		private int _iChestID;

		private int _iDoubleGold;

		private int _iSource;

		private int _iIron;

		private int _iMedalCount;

		/// <summary>
		/// Required, so a rank of 0 is still written, unlike the optional counters below, which
		/// vanish at zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iRank
		{
			get
			{
				return this._iRank;
			}
			set
			{
				this._iRank = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "iKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iKillCount
		{
			get
			{
				return this._iKillCount;
			}
			set
			{
				this._iKillCount = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "iDeathCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iDeathCount
		{
			get
			{
				return this._iDeathCount;
			}
			set
			{
				this._iDeathCount = value;
			}
		}

		/// <summary>
		/// Optional nested message with a null default, so the field is written only when assigned,
		/// and receivers may find it null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "oldSegment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GSProto.AccountSegment oldSegment
		{
			get
			{
				return this._oldSegment;
			}
			set
			{
				this._oldSegment = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "segment", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GSProto.AccountSegment segment
		{
			get
			{
				return this._segment;
			}
			set
			{
				this._segment = value;
			}
		}

		/// <summary>
		/// ZigZag is used here and not TwosComplement, so a negative change stays small on the
		/// wire: -2 encodes as 3 (one byte) and +2 as 4.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "segChg", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int segChg
		{
			get
			{
				return this._segChg;
			}
			set
			{
				this._segChg = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "iMaxContinueKill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iMaxContinueKill
		{
			get
			{
				return this._iMaxContinueKill;
			}
			set
			{
				this._iMaxContinueKill = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "iHoldCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iHoldCount
		{
			get
			{
				return this._iHoldCount;
			}
			set
			{
				this._iHoldCount = value;
			}
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "iGameRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iGameRule
		{
			get
			{
				return this._iGameRule;
			}
			set
			{
				this._iGameRule = value;
			}
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "iGameResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iGameResult
		{
			get
			{
				return this._iGameResult;
			}
			set
			{
				this._iGameResult = value;
			}
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "iRedScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iRedScore
		{
			get
			{
				return this._iRedScore;
			}
			set
			{
				this._iRedScore = value;
			}
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "iBlueScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iBlueScore
		{
			get
			{
				return this._iBlueScore;
			}
			set
			{
				this._iBlueScore = value;
			}
		}

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = "iGetGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iGetGold
		{
			get
			{
				return this._iGetGold;
			}
			set
			{
				this._iGetGold = value;
			}
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = "iExternGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iExternGold
		{
			get
			{
				return this._iExternGold;
			}
			set
			{
				this._iExternGold = value;
			}
		}

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = "iCupCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iCupCount
		{
			get
			{
				return this._iCupCount;
			}
			set
			{
				this._iCupCount = value;
			}
		}

		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = "iSelfSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iSelfSide
		{
			get
			{
				return this._iSelfSide;
			}
			set
			{
				this._iSelfSide = value;
			}
		}

		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = "iAddExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iAddExp
		{
			get
			{
				return this._iAddExp;
			}
			set
			{
				this._iAddExp = value;
			}
		}

		/// <summary>
		/// When false, the value equals its default and is skipped. Only true is ever written, as a
		/// one-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = "bInAI", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool bInAI
		{
			get
			{
				return this._bInAI;
			}
			set
			{
				this._bInAI = value;
			}
		}

		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = "iChestID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iChestID
		{
			get
			{
				return this._iChestID;
			}
			set
			{
				this._iChestID = value;
			}
		}

		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = "iDoubleGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iDoubleGold
		{
			get
			{
				return this._iDoubleGold;
			}
			set
			{
				this._iDoubleGold = value;
			}
		}

		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = "iSource", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iSource
		{
			get
			{
				return this._iSource;
			}
			set
			{
				this._iSource = value;
			}
		}

		/// <summary>
		/// Tag 23 follows tag 21 directly; no member of this class uses tag 22, and since tags, not
		/// declaration order, define the wire layout, the gap has no effect on encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = "iIron", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iIron
		{
			get
			{
				return this._iIron;
			}
			set
			{
				this._iIron = value;
			}
		}

		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = "iMedalCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iMedalCount
		{
			get
			{
				return this._iMedalCount;
			}
			set
			{
				this._iMedalCount = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// One row per game participant. Tags 1 to 3 are always written. The two strings, the flags and
	/// the counters are optional, and vecNationalFlag is a repeated string list.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "GameMemberList")]
	public class GameMemberList : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private int _iHeadID;

		private int _iKillCount;

		private int _iDeadCount;

		private string _strPlayerName = string.Empty;

		private string _strUUID = string.Empty;

		private bool _bMVP;

		private bool _bHoldKing;

		private int _iRank;

		private int _iSide;

		private int _iTankID;

		/// <summary>
		/// Readonly and never null. Incoming flag strings are appended to it, and any existing
		/// entries stay.
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _vecNationalFlag = new global::System.Collections.Generic.List<string>();

		private int _iAssistantCount;

		private int _iTankSkinId;

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "iHeadID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iHeadID
		{
			get
			{
				return this._iHeadID;
			}
			set
			{
				this._iHeadID = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "iKillCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iKillCount
		{
			get
			{
				return this._iKillCount;
			}
			set
			{
				this._iKillCount = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "iDeadCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int iDeadCount
		{
			get
			{
				return this._iDeadCount;
			}
			set
			{
				this._iDeadCount = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "bMVP", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool bMVP
		{
			get
			{
				return this._bMVP;
			}
			set
			{
				this._bMVP = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "bHoldKing", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool bHoldKing
		{
			get
			{
				return this._bHoldKing;
			}
			set
			{
				this._bHoldKing = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iRank
		{
			get
			{
				return this._iRank;
			}
			set
			{
				this._iRank = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "strPlayerName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strPlayerName
		{
			get
			{
				return this._strPlayerName;
			}
			set
			{
				this._strPlayerName = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "strUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strUUID
		{
			get
			{
				return this._strUUID;
			}
			set
			{
				this._strUUID = value;
			}
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "iSide", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iSide
		{
			get
			{
				return this._iSide;
			}
			set
			{
				this._iSide = value;
			}
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "iTankID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iTankID
		{
			get
			{
				return this._iTankID;
			}
			set
			{
				this._iTankID = value;
			}
		}

		/// <summary>
		/// Declared before iAssistantCount and iTankSkinId yet tagged 13, after their 11 and 12.
		/// protobuf-net orders fields by tag, so moving declarations doesn't change the bytes;
		/// changing the tag would.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, Name = "vecNationalFlag", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> vecNationalFlag
		{
			get
			{
				return this._vecNationalFlag;
			}
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "iAssistantCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iAssistantCount
		{
			get
			{
				return this._iAssistantCount;
			}
			set
			{
				this._iAssistantCount = value;
			}
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = "iTankSkinId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iTankSkinId
		{
			get
			{
				return this._iTankSkinId;
			}
			set
			{
				this._iTankSkinId = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Aggregates the end-of-game payload: one required PlayerGameResult, the member rows, a list
	/// of strings and an optional flag.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "CMD_GAME_FINISH_SC")]
	public class CMD_GAME_FINISH_SC : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private global::GSProto.PlayerGameResult _result;

		private readonly global::System.Collections.Generic.List<global::GSProto.GameMemberList> _memberList = new global::System.Collections.Generic.List<global::GSProto.GameMemberList>();

		private readonly global::System.Collections.Generic.List<string> _friendUUIDList = new global::System.Collections.Generic.List<string>();

		private bool _bNewPlayerGame;

		/// <summary>
		/// Required message member, so it is written on every serialization; its own required tags
		/// 1 to 3 are then written inside it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "result", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::GSProto.PlayerGameResult result
		{
			get
			{
				return this._result;
			}
			set
			{
				this._result = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, Name = "memberList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::GSProto.GameMemberList> memberList
		{
			get
			{
				return this._memberList;
			}
		}

		/// <summary>
		/// A repeated string field whose contents are added to during deserialization; an empty
		/// list adds nothing to the encoded message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = "friendUUIDList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> friendUUIDList
		{
			get
			{
				return this._friendUUIDList;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "bNewPlayerGame", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool bNewPlayerGame
		{
			get
			{
				return this._bNewPlayerGame;
			}
			set
			{
				this._bNewPlayerGame = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Wraps a single repeated list of PlayerAppear entries; all data lives in the list items.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "CMD_PLAYER_APPEAR_SC")]
	public class CMD_PLAYER_APPEAR_SC : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		private readonly global::System.Collections.Generic.List<global::GSProto.PlayerAppear> _szPlayerList = new global::System.Collections.Generic.List<global::GSProto.PlayerAppear>();

		[global::ProtoBuf.ProtoMember(1, Name = "szPlayerList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::GSProto.PlayerAppear> szPlayerList
		{
			get
			{
				return this._szPlayerList;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// Request message. Only strName is required; the account object and the integer fields are
	/// sent only when they differ from their null or zero defaults.
	/// </summary>
	[global::System.Serializable]
	[global::ProtoBuf.ProtoContract(Name = "CMD_FAST_JOINGAME_CS")]
	public class CMD_FAST_JOINGAME_CS : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Has no initializer, so it starts as null, unlike _strUserUUID, which starts at its
		/// declared default.
		/// </summary>
		private string _strName;

		private string _strUserUUID = string.Empty;

		private global::GSProto.GameAccount _accountInfo;

		private int _iVersion;

		private int _iRule;

		private int _iGameSecondType;

		/// <summary>
		/// The only required member of this request, so it is written on every serialization of the
		/// message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string strName
		{
			get
			{
				return this._strName;
			}
			set
			{
				this._strName = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "strUserUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strUserUUID
		{
			get
			{
				return this._strUserUUID;
			}
			set
			{
				this._strUserUUID = value;
			}
		}

		/// <summary>
		/// An optional nested GameAccount with a null default, so it is sent only when assigned,
		/// and it stays null after decoding a message that omits it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "accountInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::GSProto.GameAccount accountInfo
		{
			get
			{
				return this._accountInfo;
			}
			set
			{
				this._accountInfo = value;
			}
		}

		/// <summary>
		/// Sent only when nonzero. Receivers reading a message without it see 0, the same as an
		/// explicit zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "iVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iVersion
		{
			get
			{
				return this._iVersion;
			}
			set
			{
				this._iVersion = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "iRule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iRule
		{
			get
			{
				return this._iRule;
			}
			set
			{
				this._iRule = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "iGameSecondType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(0)]
		public int iGameSecondType
		{
			get
			{
				return this._iGameSecondType;
			}
			set
			{
				this._iGameSecondType = value;
			}
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
