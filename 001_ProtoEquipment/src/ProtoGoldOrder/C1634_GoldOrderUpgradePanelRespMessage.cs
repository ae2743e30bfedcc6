/*
 * Response to 1634 holding one repeated list of GoldOrderUpgradeItem under tag 1 and nothing else.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1634_GoldOrderUpgradePanelRespMessage")]
	public class C1634_GoldOrderUpgradePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1634_GoldOrderUpgradePanelRespMessage() {}

		/// <summary>
		/// The list is readonly and getter-only, so callers add to or clear the existing list; the
		/// same list object serves the instance for its whole life.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderUpgradeItem> _items = new global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderUpgradeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoldOrder.GoldOrderUpgradeItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
