/*
 * Carries two reset counts and three lists: other-reward items, goods base items and stage items.
 * Each list has no setter and is filled in place by protobuf-net, and the counts are optional
 * varints that default to zero.
 */
namespace ProtoExpedition
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1870_ExpeditionInfoRespMessage")]
	public class C1870_ExpeditionInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C1870_ExpeditionInfoRespMessage() {}

		private int _haveResetNum;
		/// <summary>
		/// This count and the maximum below are independent fields; nothing in the class relates
		/// one to the other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"haveResetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int haveResetNum
		{
			get { return _haveResetNum; }
			set { _haveResetNum = value; }
		}

		private int _maxResetNum;
		/// <summary>
		/// A zero maximum is the default, so it is left off the wire just as an absent value is.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxResetNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxResetNum
		{
			get { return _maxResetNum; }
			set { _maxResetNum = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoExpedition.ExpeditionOtherRewardItem> _otherReward = new global::System.Collections.Generic.List<global::ProtoExpedition.ExpeditionOtherRewardItem>();
		/// <summary>
		/// This list is appended to on read; zero elements write nothing for tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"otherReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoExpedition.ExpeditionOtherRewardItem> otherReward
		{
			get { return _otherReward; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewards = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		/// <summary>
		/// The reward entries are goods base items; they are a different element type from the
		/// tag-3 list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewards
		{
			get { return _rewards; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoExpedition.ExpeditionStageItem> _stageList = new global::System.Collections.Generic.List<global::ProtoExpedition.ExpeditionStageItem>();
		/// <summary>
		/// Stage items keep their wire order, which is the order in which the list receives them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"stageList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoExpedition.ExpeditionStageItem> stageList
		{
			get { return _stageList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is lazily created storage for tags that are not declared above.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
