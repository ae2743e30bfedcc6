/*
 * Response body reporting success, failInfo text, the id and a list of ChildAttributeDataItem
 * entries; protobuf-net writes the members under tags 1 to 4 and skips those holding default
 * values.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1932_ChildTravelRewardRespMessage")]
	public class C1932_ChildTravelRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C1932_ChildTravelRewardRespMessage() {}

		private string _failInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"failInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failInfo
		{
			get { return _failInfo; }
			set { _failInfo = value; }
		}

		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// A readonly list that protobuf-net appends into on read. With three
		/// ChildAttributeDataItem entries, the stream holds three separate length-delimited
		/// records, each keyed 0x1A (tag 3, wire type 2).
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> _items = new global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> items
		{
			get { return _items; }
		}

		private bool _success;
		/// <summary>
		/// A reader cannot tell a false success from a missing tag 4, because both leave the field
		/// at false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
