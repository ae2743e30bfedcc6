namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildTravelAttributeOwnItem")]
	public class ChildTravelAttributeOwnItem : global::ProtoBuf.IExtensible
	{
		public ChildTravelAttributeOwnItem() {}

		private global::ProtoChild.ChildTravelAttributeItem _attributeItem = default(global::ProtoChild.ChildTravelAttributeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attributeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoChild.ChildTravelAttributeItem attributeItem
		{
			get { return _attributeItem; }
			set { _attributeItem = value; }
		}

		private int _date;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int date
		{
			get { return _date; }
			set { _date = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
