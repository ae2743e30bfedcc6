/*
 * Describes one child as a ChildAttributeItem: a name, iconId and quality, experience as curExp
 * and maxExp, a list of ProtoCommon.AttriTypeValueItem attributes and a list of
 * ChildAttributeDataItem items. protobuf-net maps the seven members to tags 1 to 7 in name order,
 * omits scalars at their defaults and fills both lists by appending.
 */
namespace ProtoChild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChildAttributeItem")]
	public class ChildAttributeItem : global::ProtoBuf.IExtensible
	{
		public ChildAttributeItem() {}

		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _attributes = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		/// <summary>
		/// Each AttriTypeValueItem is written as a separate length-delimited record under key 0x0A;
		/// an empty list adds no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"attributes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> attributes
		{
			get { return _attributes; }
		}

		private int _curExp;
		/// <summary>
		/// curExp and maxExp are sent independently. Nothing here keeps curExp below maxExp, so a
		/// maxExp of 0 only means the field was absent or zero.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curExp
		{
			get { return _curExp; }
			set { _curExp = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> _items = new global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem>();
		/// <summary>
		/// items reuses ChildAttributeDataItem, so each entry carries its own type, value,
		/// changedValue, talent and talentMax under key 0x22 (tag 4, wire type 2).
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoChild.ChildAttributeDataItem> items
		{
			get { return _items; }
		}

		private int _maxExp;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxExp
		{
			get { return _maxExp; }
			set { _maxExp = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _quality;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// As in every class here, unknown tags seen on read are kept in this extension object and
		/// written back out on serialize.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
