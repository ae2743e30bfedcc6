/*
 * Response carrying a list of AlmanacItem objects as repeated field 1.
 */
namespace ProtoAlmanac
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0700_AlmanacPanelRespMessage")]
	public class C0700_AlmanacPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0700_AlmanacPanelRespMessage() {}

		/// <summary>
		/// The list is created once and is never null; each AlmanacItem is decoded from its own
		/// field-1 entry and appended in stream order, so an empty almanac arrives as an empty
		/// list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoAlmanac.AlmanacItem> _almanacItem = new global::System.Collections.Generic.List<global::ProtoAlmanac.AlmanacItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"almanacItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoAlmanac.AlmanacItem> almanacItem
		{
			get { return _almanacItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
