/*
 * Response carrying only a list of ProtoCommon.AttriTypeValueItem entries as repeated field 1.
 */
namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0838_AnqiCollectPanelRespMessage")]
	public class C0838_AnqiCollectPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0838_AnqiCollectPanelRespMessage() {}

		/// <summary>
		/// The list is never null: it stays empty when the message holds no entries, and decoding
		/// adds each entry in the order it was written.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attrItems = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"attrItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attrItems
		{
			get { return _attrItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
