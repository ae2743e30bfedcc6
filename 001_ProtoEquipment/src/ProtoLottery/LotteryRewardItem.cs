/*
 * Pairs a rank with its reward and with the ranked role's details. Both nested members are null
 * when the sender leaves them out.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LotteryRewardItem")]
	public class LotteryRewardItem : global::ProtoBuf.IExtensible
	{
		public LotteryRewardItem() {}

		/// <summary>
		/// Field 1; it decodes to 0 when absent.
		/// </summary>
		private int _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		/// <summary>
		/// Nested TokenAndGoodsLiteItem. Readers get null, not an empty item, if it was not sent.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsLiteItem _reward = default(global::ProtoGoodsCommon.TokenAndGoodsLiteItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsLiteItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		/// <summary>
		/// Reuses LotteryRankItem, which has its own rank field, so a rank can appear both here and
		/// inside roleInfo.
		/// </summary>
		private global::ProtoLottery.LotteryRankItem _roleInfo = default(global::ProtoLottery.LotteryRankItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoLottery.LotteryRankItem roleInfo
		{
			get { return _roleInfo; }
			set { _roleInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
