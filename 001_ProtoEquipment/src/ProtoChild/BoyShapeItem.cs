namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BoyShapeItem")]
	public class BoyShapeItem : global::ProtoBuf.IExtensible
	{
		public BoyShapeItem() {}

		private int _detail;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
