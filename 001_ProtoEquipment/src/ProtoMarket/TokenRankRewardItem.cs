/*
 * Holds a protobuf-net message pairing a nested ProtoGoodsCommon.TokenAndGoodsItem with two ints,
 * rankMin and rankMax, as fields 1 to 3. The class stores the two bounds as given and does not
 * order them or say whether they are inclusive.
 */
using System;
using System.Collections.Generic;
namespace ProtoMarket
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TokenRankRewardItem")]
	public class TokenRankRewardItem : global::ProtoBuf.IExtensible
	{
		public TokenRankRewardItem() {}

		/// <summary>
		/// Null until set or read. When absent from the stream it stays null, so readers must check
		/// it.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _tokenAndGoodsItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"tokenAndGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem tokenAndGoodsItem
		{
			get { return _tokenAndGoodsItem; }
			set { _tokenAndGoodsItem = value; }
		}
		private int _rankMin = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rankMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankMin
		{
			get { return _rankMin; }
			set { _rankMin = value; }
		}
		/// <summary>
		/// Sent only when non-zero, so a rankMax of 0 is omitted and reads back as 0.
		/// </summary>
		private int _rankMax = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankMax
		{
			get { return _rankMax; }
			set { _rankMax = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
