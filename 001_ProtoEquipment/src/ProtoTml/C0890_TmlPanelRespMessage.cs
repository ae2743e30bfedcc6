/*
 * Carries a single repeated list of UiItem entries under tag 1; the list exists from construction,
 * so a reply with no entries reads back as an empty list, not null.
 */
using System;
using System.Collections.Generic;
namespace ProtoTml
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0890_TmlPanelRespMessage")]
	public class C0890_TmlPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0890_TmlPanelRespMessage() {}

		/// <summary>
		/// Getter-only, so protobuf-net fills this same instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<UiItem> _uiItem = new global::System.Collections.Generic.List<UiItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"uiItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<UiItem> uiItem
		{
			get { return _uiItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
