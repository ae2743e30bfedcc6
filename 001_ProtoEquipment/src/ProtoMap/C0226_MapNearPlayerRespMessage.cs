/*
 * Reply holding one repeated field, a list of NearPlayerItem entries at tag 1, and nothing else in
 * the payload.
 */
using System;
using System.Collections.Generic;
namespace ProtoMap
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0226_MapNearPlayerRespMessage")]
	public class C0226_MapNearPlayerRespMessage : global::ProtoBuf.IExtensible
	{
		public C0226_MapNearPlayerRespMessage() {}

		/// <summary>
		/// The list is allocated up front and has no setter. An empty reply therefore still yields
		/// an empty list rather than null, and protobuf-net fills it by adding entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<NearPlayerItem> _nearPlayerItemList = new global::System.Collections.Generic.List<NearPlayerItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"nearPlayerItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<NearPlayerItem> nearPlayerItemList
		{
			get { return _nearPlayerItemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
