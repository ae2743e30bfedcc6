/*
 * Pairs a ChildTravelAttributeItem with a date string as one protobuf-net message. Field 1 is
 * written as a nested length-delimited message and field 2 as a string, and either one is left out
 * of the output while it is unset.
 */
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

		/// <summary>
		/// Starts as an empty string, which matches DefaultValue, so nothing is written for tag 2
		/// until a non-empty value is set.
		/// </summary>
		private string _date = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string date
		{
			get { return _date; }
			set { _date = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
