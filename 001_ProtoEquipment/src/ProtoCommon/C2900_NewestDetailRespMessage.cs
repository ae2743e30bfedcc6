namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2900_NewestDetailRespMessage")]
	public class C2900_NewestDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C2900_NewestDetailRespMessage() {}

		private int _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
