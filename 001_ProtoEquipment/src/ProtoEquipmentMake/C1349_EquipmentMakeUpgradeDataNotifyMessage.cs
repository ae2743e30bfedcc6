namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1349_EquipmentMakeUpgradeDataNotifyMessage")]
	public class C1349_EquipmentMakeUpgradeDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1349_EquipmentMakeUpgradeDataNotifyMessage() {}

		private int _items;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int items
		{
			get { return _items; }
			set { _items = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
