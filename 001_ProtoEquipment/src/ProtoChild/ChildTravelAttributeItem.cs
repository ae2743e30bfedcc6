/*
 * Packs two strings, three ints and a repeated list of AttriTypeValueItem messages into one
 * protobuf-net contract under tags 1 to 6. Scalars at their default are not written. The readonly,
 * get-only list gains one element for each tag 6 field read.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildTravelAttributeItem")]
	public class ChildTravelAttributeItem : global::ProtoBuf.IExtensible
	{
		public ChildTravelAttributeItem() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _quality;
		/// <summary>
		/// quality is a plain int with no bounds kept here, so any value from int.MinValue to
		/// int.MaxValue round-trips.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		private int _areaId;
		/// <summary>
		/// areaId is an int that this class does no lookup on; it is not checked against any
		/// ChildTravelAreaItem id.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"areaId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int areaId
		{
			get { return _areaId; }
			set { _areaId = value; }
		}

		/// <summary>
		/// Each element is length-prefixed under tag byte 0x32 (field 6, wire type 2), and an empty
		/// list adds no bytes. Merging the same stream twice into one instance doubles the entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attributes = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attributes
		{
			get { return _attributes; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
