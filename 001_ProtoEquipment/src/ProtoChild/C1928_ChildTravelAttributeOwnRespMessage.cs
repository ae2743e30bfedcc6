/*
 * Response body listing ChildTravelAttributeOwnItem entries for an id together with a total
 * integer, serialized by protobuf-net under tags 1 to 3.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1928_ChildTravelAttributeOwnRespMessage")]
	public class C1928_ChildTravelAttributeOwnRespMessage : global::ProtoBuf.IExtensible
	{
		public C1928_ChildTravelAttributeOwnRespMessage() {}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// A getter-only list created at construction; deserialization appends to it, so calling
		/// code can iterate it without a null check.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAttributeOwnItem> _items = new global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAttributeOwnItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildTravelAttributeOwnItem> items
		{
			get { return _items; }
		}

		private int _total;
		/// <summary>
		/// total is sent separately from items and is not computed from the list here. A total of 0
		/// is omitted on the wire, and the class does not check it against items.Count.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"total", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int total
		{
			get { return _total; }
			set { _total = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
