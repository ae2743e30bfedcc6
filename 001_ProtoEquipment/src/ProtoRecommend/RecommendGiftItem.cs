/*
 * One gift offer in the recommend panel: nested contents, two price figures, a remaining time in
 * seconds, an id and a name. Instances arrive in the giftList of C0995_RecommendPanelRespMessage.
 * The fields use tags 1 to 6, and each is not written while it holds its default.
 */
using System;
using System.Collections.Generic;
namespace ProtoRecommend
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RecommendGiftItem")]
	public class RecommendGiftItem : global::ProtoBuf.IExtensible
	{
		public RecommendGiftItem() {}

		/// <summary>
		/// Nested ProtoGoodsCommon message that is null when tag 1 is missing, so reading its
		/// members needs a null check.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _giftContent;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"giftContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem giftContent
		{
			get { return _giftContent; }
			set { _giftContent = value; }
		}
		/// <summary>
		/// showPrice and price are separate fields with no link in this class, and no discount is
		/// computed here. For example, showPrice 100 and price 60 arrive as exactly those two
		/// numbers.
		/// </summary>
		private int _showPrice = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"showPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int showPrice
		{
			get { return _showPrice; }
			set { _showPrice = value; }
		}
		private int _price = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int price
		{
			get { return _price; }
			set { _price = value; }
		}
		/// <summary>
		/// A count of seconds fixed when the message was built. It is a plain int, so it does not
		/// count down on its own after it is read.
		/// </summary>
		private int _remainSecond = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remainSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainSecond
		{
			get { return _remainSecond; }
			set { _remainSecond = value; }
		}
		/// <summary>
		/// Zero is the default and is not written, so a gift with id zero reads back the same as
		/// one sent without an id.
		/// </summary>
		private int _giftId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"giftId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int giftId
		{
			get { return _giftId; }
			set { _giftId = value; }
		}
		private string _giftName = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"giftName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string giftName
		{
			get { return _giftName; }
			set { _giftName = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
