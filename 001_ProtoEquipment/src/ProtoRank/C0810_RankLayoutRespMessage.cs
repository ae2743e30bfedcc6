/*
 * Response to the layout request. It echoes a rank id and carries a list of RankLayoutItem groups;
 * each group nests sub-items, and those nest site items. Every nested message is written
 * length-prefixed inside its list entry.
 */
using System;
using System.Collections.Generic;
namespace ProtoRank
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0810_RankLayoutRespMessage")]
	public class C0810_RankLayoutRespMessage : global::ProtoBuf.IExtensible
	{
		public C0810_RankLayoutRespMessage() {}

		/// <summary>
		/// Getter-only list under tag 1. An empty list writes nothing, and reading a response fills
		/// the list by adding entries in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RankLayoutItem> _items = new global::System.Collections.Generic.List<RankLayoutItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RankLayoutItem> items
		{
			get { return _items; }
		}
		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
