/*
 * Describes one gift entry with seven optional members, two strings (desc and name) and five
 * integers, under tags 1 to 7, for protobuf-net. C1215_FriendGiftPanelRespMessage carries a list
 * of these, and each entry is encoded there as its own length-prefixed sub-message.
 */
namespace ProtoFriend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FriendGiftItem")]
	public class FriendGiftItem : global::ProtoBuf.IExtensible
	{
		public FriendGiftItem() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		private int _giftType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"giftType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftType
		{
			get { return _giftType; }
			set { _giftType = value; }
		}

		/// <summary>
		/// Integer fields such as gold use varint encoding through TwosComplement: a gold of 300
		/// takes two bytes of value (300 = 0b100101100 splits into the 7-bit groups 0101100 and
		/// 0000010), whereas 0 is not written at all.
		/// </summary>
		private int _gold;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int gold
		{
			get { return _gold; }
			set { _gold = value; }
		}

		private int _goodsId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// No range check is made on assignment; any int, including negative values, is stored and
		/// sent as given.
		/// </summary>
		private int _tokenType;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}

		/// <summary>
		/// Lazily created store for wire fields with unknown tags, passed by ref so the shared
		/// Extensible helper can create it on first use.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
