/*
 * Item grouping a label string at tag 1, a repeated list of UnexpectedSelectItem entries at tag 2,
 * and an int type at tag 3.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UnexpectedInputItem")]
	public class UnexpectedInputItem : global::ProtoBuf.IExtensible
	{
		public UnexpectedInputItem() {}

		private string _label = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"label", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string label
		{
			get { return _label; }
			set { _label = value; }
		}

		/// <summary>
		/// The list is readonly and created in the field initializer, so it is never null;
		/// protobuf-net adds decoded entries to it, one length-delimited tag-2 record per entry,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoBase.UnexpectedSelectItem> _selects = new global::System.Collections.Generic.List<global::ProtoBase.UnexpectedSelectItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"selects", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoBase.UnexpectedSelectItem> selects
		{
			get { return _selects; }
		}

		/// <summary>
		/// Zero is the default and is not written, so type 0 and a missing tag 3 read back the
		/// same.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
