namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AttributeWithStarItem")]
	public class AttributeWithStarItem : global::ProtoBuf.IExtensible
	{
		public AttributeWithStarItem() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
