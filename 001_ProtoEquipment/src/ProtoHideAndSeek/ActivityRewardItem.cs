/*
 * Reward entry for the hide-and-seek activity: a have flag plus a list of GoodsBaseItem goods.
 * C1897_HideAndSeekRewardRespMessage uses it for both activityReward and coupleReward.
 */
namespace ProtoHideAndSeek
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityRewardItem")]
	public class ActivityRewardItem : global::ProtoBuf.IExtensible
	{
		public ActivityRewardItem() {}

		private bool _have;
		/// <summary>
		/// false equals the default, so only true is written; a reader that sees no field 1 gets
		/// false.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"have", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool have
		{
			get { return _have; }
			set { _have = value; }
		}

		/// <summary>
		/// Readonly and get-only, so deserializing appends goods here; an empty reward list writes
		/// nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
