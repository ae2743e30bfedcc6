/*
 * Response carrying two repeated lists of ProtoCommon.AttriTypeValueItem, attrItems under tag 1
 * and gemattrItems under tag 2, which the receiver reads separately. An empty list is simply
 * absent on the wire.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0839_AnqiHelpAttrPanelRespMessage")]
	public class C0839_AnqiHelpAttrPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0839_AnqiHelpAttrPanelRespMessage() {}

		/// <summary>
		/// This list is readonly and getter-only, so protobuf-net fills it by adding to the
		/// existing instance. Merging a second payload into a reused message appends to the list,
		/// so clear it first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attrItems = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attrItems
		{
			get { return _attrItems; }
		}

		/// <summary>
		/// Same append behaviour as attrItems; tag 2 keeps the two lists apart even when both are
		/// empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _gemattrItems = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"gemattrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> gemattrItems
		{
			get { return _gemattrItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
