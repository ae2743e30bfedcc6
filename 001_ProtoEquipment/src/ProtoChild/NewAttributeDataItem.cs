namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"NewAttributeDataItem")]
	public class NewAttributeDataItem : global::ProtoBuf.IExtensible
	{
		public NewAttributeDataItem() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
