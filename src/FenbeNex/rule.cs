/*
 * Defines ruleItem, a protobuf-net row of two integers and two strings as fields 1 to 4, and rule,
 * whose field 1 repeats those rows; unknown fields on either are kept through IExtensible.
 */
using System;
using ProtoBuf;

namespace FenbeNex
{
	/// <summary>
	/// Declares no constructor; the implicit parameterless one, which protobuf-net uses to create
	/// rows, runs the string.Empty initializers before fields are read.
	/// </summary>
	[Serializable, ProtoContract(Name = @"ruleItem")]
	public class ruleItem : IExtensible
	{
		private int _mID;
		[ProtoMember(1, IsRequired = false, Name = @"mID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mID
		{
			get { return _mID; }
			set { _mID = value; }
		}
		private string _mWinConditions = string.Empty;
		[ProtoMember(2, IsRequired = false, Name = @"mWinConditions", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mWinConditions
		{
			get { return _mWinConditions; }
			set { _mWinConditions = value; }
		}
		/// <summary>
		/// TwosComplement varint: 60 is one byte, 3600 is two (0x90 0x1C), and a negative value
		/// would take ten.
		/// </summary>
		private int _mMaxTimePerRound;
		[ProtoMember(3, IsRequired = false, Name = @"mMaxTimePerRound", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int mMaxTimePerRound
		{
			get { return _mMaxTimePerRound; }
			set { _mMaxTimePerRound = value; }
		}
		private string _mStartAudio = string.Empty;
		[ProtoMember(4, IsRequired = false, Name = @"mStartAudio", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string mStartAudio
		{
			get { return _mStartAudio; }
			set { _mStartAudio = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}

	[Serializable, ProtoContract(Name = @"rule")]
	public class rule : IExtensible
	{
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Get-only backing list; protobuf-net appends decoded ruleItem rows to it rather than
		/// assigning a new list.
		/// </summary>
		private readonly System.Collections.Generic.List<ruleItem> _mSzDataList = new System.Collections.Generic.List<ruleItem>();


		[global::ProtoBuf.ProtoMember(1, Name = @"mSzDataList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<ruleItem> mSzDataList
		{
			get { return _mSzDataList; }
		}
		IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
