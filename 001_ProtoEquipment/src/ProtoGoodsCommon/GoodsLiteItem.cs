/*
 * Holds a second goods layout for protobuf-net: ten scalar fields numbered 1 to 10 in property
 * order, with no nested messages. Several names match GoodsEquipmentGemItem but sit at other
 * numbers; goodsId is field 4 here and field 2 there. Bytes written by one type therefore do not
 * decode as the other. Unknown fields are kept in extensionObject for re-encoding.
 */
namespace ProtoGoodsCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoodsLiteItem")]
	public class GoodsLiteItem : global::ProtoBuf.IExtensible
	{
		public GoodsLiteItem() {}

		/// <summary>
		/// Field 1 is written first because protobuf-net orders output by field number. A bigType
		/// of 0 is skipped because it equals the default.
		/// </summary>
		private int _bigType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bigType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bigType
		{
			get { return _bigType; }
			set { _bigType = value; }
		}

		private int _bindType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bindType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bindType
		{
			get { return _bindType; }
			set { _bindType = value; }
		}

		private int _effectId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		/// <summary>
		/// goodsId is field 4 here. A reader must use this type to decode it, because the same name
		/// is field 2 in GoodsEquipmentGemItem.
		/// </summary>
		private int _goodsId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private int _imageId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"imageId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int imageId
		{
			get { return _imageId; }
			set { _imageId = value; }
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
		/// Initialised to "" so a message without field 7 reads back as an empty string, not null.
		/// "" equals the default and is not written.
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
		/// Encoded as a plain varint. For example, 1 takes one byte and 200 takes two; 0 is
		/// skipped.
		/// </summary>
		private int _number;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int number
		{
			get { return _number; }
			set { _number = value; }
		}

		private int _qualityType;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"qualityType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qualityType
		{
			get { return _qualityType; }
			set { _qualityType = value; }
		}

		/// <summary>
		/// Field 10 still gets a one-byte tag: (10 &lt;&lt; 3) | 0 = 80, which is below 128.
		/// </summary>
		private int _secondType;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"secondType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int secondType
		{
			get { return _secondType; }
			set { _secondType = value; }
		}

		/// <summary>
		/// Keeps field numbers this class does not declare, so a decode followed by an encode does
		/// not drop them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
