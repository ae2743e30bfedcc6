/*
 * Defines a protobuf-net message whose only field is a repeated BossHomeRewardItem list under tag
 * 1. An empty list serializes to zero bytes.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0581_ActivityHomeBossRewardRespMessage")]
	public class C0581_ActivityHomeBossRewardRespMessage : global::ProtoBuf.IExtensible
	{
		public C0581_ActivityHomeBossRewardRespMessage() {}

		/// <summary>
		/// Each BossHomeRewardItem is written length-prefixed under tag 1. The readonly list gains
		/// entries on every decode into the same instance.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.BossHomeRewardItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoActivity.BossHomeRewardItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.BossHomeRewardItem> rewardList
		{
			get { return _rewardList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
