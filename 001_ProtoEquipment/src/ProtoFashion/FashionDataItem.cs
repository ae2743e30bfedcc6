/*
 * Describes one fashion entry as carried in the items list of C0610_FashionDataNotifyMessage: name
 * and desc strings, icon and picture ids, level and maxLevel, quality, wear state, expiry value,
 * battle score, a purchase goods item and a list of FashionShapeItem levels. Its thirteen fields
 * are numbered 1 to 13 in alphabetical order of field name, and those numbers fix the wire layout.
 * Ints and strings are left out when they match their declared defaults, while the nested item and
 * the list are left out when null or empty.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FashionDataItem")]
	public class FashionDataItem : global::ProtoBuf.IExtensible
	{
		public FashionDataItem() {}

		/// <summary>
		/// Signed varint at tag 1; a negative score, if sent, takes ten bytes.
		/// </summary>
		private int _battleScore;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"battleScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int battleScore
		{
			get { return _battleScore; }
			set { _battleScore = value; }
		}

		/// <summary>
		/// Nested GoodsLiteItem at tag 2; stays null when the sender omits it.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _buyGoodsItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buyGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem buyGoodsItem
		{
			get { return _buyGoodsItem; }
			set { _buyGoodsItem = value; }
		}

		/// <summary>
		/// Empty string by default, and an empty value is not written.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Tag 4 as a signed 32-bit varint; this class stores the value as sent with no conversion.
		/// </summary>
		private int _expiredTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expiredTime
		{
			get { return _expiredTime; }
			set { _expiredTime = value; }
		}

		/// <summary>
		/// Repeated FashionShapeItem at tag 5, each written as its own length-delimited entry;
		/// deserializing adds entries to this same list instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFashion.FashionShapeItem> _fashionShapeItems = new global::System.Collections.Generic.List<global::ProtoFashion.FashionShapeItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"fashionShapeItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFashion.FashionShapeItem> fashionShapeItems
		{
			get { return _fashionShapeItems; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		/// <summary>
		/// Tag 7; the same id name is used in each Fashion request and response message.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// level and maxLevel are independent fields; nothing here keeps level at or below
		/// maxLevel.
		/// </summary>
		private int _level;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private int _maxLevel;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"maxLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxLevel
		{
			get { return _maxLevel; }
			set { _maxLevel = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _picId;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"picId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int picId
		{
			get { return _picId; }
			set { _picId = value; }
		}

		private int _quality;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int quality
		{
			get { return _quality; }
			set { _quality = value; }
		}

		/// <summary>
		/// An int rather than a bool, so any integer state can travel at tag 13; 0 is omitted like
		/// the other ints.
		/// </summary>
		private int _wear;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"wear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wear
		{
			get { return _wear; }
			set { _wear = value; }
		}

		/// <summary>
		/// Lazily created store for tags this class does not declare, kept so they survive
		/// serializing again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
