/*
 * Holds one goods entry for protobuf-net: seven scalar fields and a repeated list of
 * AttriTypeValueItem messages in field 5. A scalar is written only when it differs from its
 * declared default. The list is written as one tagged entry per element, in list order. Field
 * numbers the class does not know are held in extensionObject and written back out on the next
 * serialize.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsEquipmentGemItem")]
	public class GoodsEquipmentGemItem : global::ProtoBuf.IExtensible
	{
		public GoodsEquipmentGemItem() {}

		private int _effectId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private int _goodsId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private int _holeIndex;
		/// <summary>
		/// Like the other ints here, holeIndex is a plain varint. A value of 0 is skipped on write
		/// and reads the same as an absent field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"holeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int holeIndex
		{
			get { return _holeIndex; }
			set { _holeIndex = value; }
		}

		private int _imageId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int imageId
		{
			get { return _imageId; }
			set { _imageId = value; }
		}

		/// <summary>
		/// The list is created once and never replaced, so protobuf-net adds decoded elements to
		/// this same list. Decoding into an object that already has items appends to them. An empty
		/// list writes nothing, and a message without field 5 leaves the list empty, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> _items = new global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoCommon.AttriTypeValueItem> items
		{
			get { return _items; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		/// <summary>
		/// Starts as the empty string, so a message without field 7 reads back as "" rather than
		/// null. The empty string also matches the declared default and is not written. A null
		/// value writes nothing and comes back as "" after a round trip.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// qualityType is in field 8 here. The tag, (8 &lt;&lt; 3) | 0 = 64, fits in one byte, as
		/// does every tag up to field 15.
		/// </summary>
		private int _qualityType;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"qualityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityType
		{
			get { return _qualityType; }
			set { _qualityType = value; }
		}

		/// <summary>
		/// Unknown-field store that protobuf-net reaches through GetExtensionObject below.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
