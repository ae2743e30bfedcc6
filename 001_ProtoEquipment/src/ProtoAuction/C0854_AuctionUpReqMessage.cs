/*
 * Sends a goods instance id with goodsNum, price, priceType and timeType as the C0854 request,
 * answered by C0854_AuctionUpRespMessage. Unlike the other messages, its tags are not
 * alphabetical: timeType is tag 4 and priceType is tag 5. Keep that numbering when editing.
 */
namespace ProtoAuction
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0854_AuctionUpReqMessage")]
	public class C0854_AuctionUpReqMessage : global::ProtoBuf.IExtensible
	{
		public C0854_AuctionUpReqMessage() {}

		/// <summary>
		/// An empty id is not written, and the receiver then reads string.Empty.
		/// </summary>
		private string _goodsInstanceId = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsInstanceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string goodsInstanceId
		{
			get { return _goodsInstanceId; }
			set { _goodsInstanceId = value; }
		}

		/// <summary>
		/// goodsNum, price and timeType are signed ints written as plain varints. A negative value
		/// such as -1 costs ten bytes, and this class does not reject it.
		/// </summary>
		private int _goodsNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsNum
		{
			get { return _goodsNum; }
			set { _goodsNum = value; }
		}

		private int _price;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}

		private int _timeType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int timeType
		{
			get { return _timeType; }
			set { _timeType = value; }
		}

		/// <summary>
		/// Tag 5 even though priceType comes after price in meaning. Old and new peers match fields
		/// by tag number, not by member order.
		/// </summary>
		private int _priceType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"priceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int priceType
		{
			get { return _priceType; }
			set { _priceType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
