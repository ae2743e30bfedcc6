namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1346_EquipmentMakeDataNotifyMessage")]
	public class C1346_EquipmentMakeDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1346_EquipmentMakeDataNotifyMessage() {}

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
