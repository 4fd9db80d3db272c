/*
 * Declares a protobuf-net contract whose only payload is a repeated SceneItem list at field 1. The
 * list is readonly and getter-only, so deserializing appends to it. The class also keeps an
 * extension store that carries undeclared fields through a round trip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;

namespace GSProto
{
	[global::ProtoBuf.ProtoContract(Name=@"GameScene")]
	[Serializable]
	public class GameScene : global::ProtoBuf.IExtensible
	{

		private readonly global::System.Collections.Generic.List<SceneItem> _szSceneItemList = new global::System.Collections.Generic.List<SceneItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"szSceneItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SceneItem> szSceneItemList
		{
			get { return _szSceneItemList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
