/*
 * Carries a panel reply with honor, todayHonor, reward counts, two description strings, one
 * TokenAndGoodsItem, remaining time and match time, all optional under tags 1 to 9. Ints go out as
 * varints and strings as length-delimited fields. Any field equal to its DefaultValue (0, "" or
 * null) is left off the wire and comes back as that same value from the initializers.
 */
using System;
using System.Collections.Generic;
namespace ProtoMeleeFour
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1520_MeleeFourPanelRespMessage")]
	public class C1520_MeleeFourPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1520_MeleeFourPanelRespMessage() {}

		private int _honor = default(int);
		/// <summary>
		/// honor and todayHonor are separate tags 1 and 2, and nothing here checks how they relate.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int honor
		{
			get { return _honor; }
			set { _honor = value; }
		}
		private int _todayHonor = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"todayHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todayHonor
		{
			get { return _todayHonor; }
			set { _todayHonor = value; }
		}
		private int _rewardCount = default(int);
		/// <summary>
		/// rewardCount and maxRewardCount are not compared here, and a count of 0 is sent as
		/// absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardCount
		{
			get { return _rewardCount; }
			set { _rewardCount = value; }
		}
		private int _maxRewardCount = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxRewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRewardCount
		{
			get { return _maxRewardCount; }
			set { _maxRewardCount = value; }
		}
		/// <summary>
		/// desc and timeDesc start as "", so readers get non-null text even when tag 5 or tag 8 is
		/// missing.
		/// </summary>
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// Null unless set; a null goodsItem is skipped when writing and decoded as null.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _goodsItem;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem goodsItem
		{
			get { return _goodsItem; }
			set { _goodsItem = value; }
		}
		private int _remainTime = default(int);
		/// <summary>
		/// A remainTime of 60 encodes as key byte 56 followed by 60, two bytes in all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		private string _timeDesc = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"timeDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string timeDesc
		{
			get { return _timeDesc; }
			set { _timeDesc = value; }
		}
		private int _matchTime = default(int);
		/// <summary>
		/// matchTime uses tag 9 with key byte 72, and values under 128 take one varint byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"matchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTime
		{
			get { return _matchTime; }
			set { _matchTime = value; }
		}

		/// <summary>
		/// Holds unknown tags, so a re-encode keeps fields this class does not declare.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
