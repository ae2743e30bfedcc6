/*
 * Carries lottery rank rewards as a list of LotteryRewardItem. Each item ties a rank to a reward
 * and to a role's details.
 */
namespace ProtoLottery
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0938_LotteryRewardRespMessage")]
	public class C0938_LotteryRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C0938_LotteryRewardRespMessage() {}

		/// <summary>
		/// Read-only and filled in place on decode. Entries keep the order they arrive in, and an
		/// empty list sends nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoLottery.LotteryRewardItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoLottery.LotteryRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoLottery.LotteryRewardItem> rewardList
		{
			get { return _rewardList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
