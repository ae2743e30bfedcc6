namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChargeItem")]
	public class ChargeItem : global::ProtoBuf.IExtensible
	{
		public ChargeItem() {}

		private int _productId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int productId
		{
			get { return _productId; }
			set { _productId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
