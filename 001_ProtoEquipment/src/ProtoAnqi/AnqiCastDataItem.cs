namespace ProtoAnqi
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnqiCastDataItem")]
	public class AnqiCastDataItem : global::ProtoBuf.IExtensible
	{
		public AnqiCastDataItem() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
