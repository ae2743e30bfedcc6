/*
 * Describes one entry of C0853_AuctionMyselfRespMessage.items, and is also the single item of
 * C0854_AuctionUpRespMessage. Its fields are a string id, a nested GoodsLiteItem, two int price
 * fields and a remainTime string, at tags 1 to 5.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AuctionMyselfItem")]
	public class AuctionMyselfItem : global::ProtoBuf.IExtensible
	{
		public AuctionMyselfItem() {}

		/// <summary>
		/// Strings start as string.Empty, so a missing field reads back as empty rather than null;
		/// an empty string matches DefaultValue and is not written.
		/// </summary>
		private string _id = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// No DefaultValue applies to this nested message, so it stays null when tag 2 is absent
		/// and readers must check it before use.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _item = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private int _price;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		private int _priceType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"priceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int priceType
		{
			get { return _priceType; }
			set { _priceType = value; }
		}

		/// <summary>
		/// remainTime is carried as a string, not a number, so any arithmetic on it needs parsing
		/// first.
		/// </summary>
		private string _remainTime = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
