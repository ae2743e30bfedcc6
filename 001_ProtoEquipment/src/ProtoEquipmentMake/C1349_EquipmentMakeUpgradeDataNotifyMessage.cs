/*
 * Wraps one repeated protobuf field of upgrade items, each of which holds a goods id, a material
 * item and an upgraded goods item.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1349_EquipmentMakeUpgradeDataNotifyMessage")]
	public class C1349_EquipmentMakeUpgradeDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1349_EquipmentMakeUpgradeDataNotifyMessage() {}

		/// <summary>
		/// Items are added to this existing read-only list in the order they arrive; reading into a
		/// used instance adds them after the old ones.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoEquipmentMake.MakeUpgradeItem> _items = new global::System.Collections.Generic.List<global::ProtoEquipmentMake.MakeUpgradeItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoEquipmentMake.MakeUpgradeItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
