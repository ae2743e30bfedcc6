/*
 * Response message that lists VipLevelItem entries, one per element under tag 1. It has an
 * extension object for unknown fields.
 */
using System;
using System.Collections.Generic;
namespace ProtoVip
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0990_VipPanelRespMessage")]
	public class C0990_VipPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0990_VipPanelRespMessage() {}

		/// <summary>
		/// The list instance never changes. Merging more data into an existing object appends to
		/// the entries it already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<VipLevelItem> _items = new global::System.Collections.Generic.List<VipLevelItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<VipLevelItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
