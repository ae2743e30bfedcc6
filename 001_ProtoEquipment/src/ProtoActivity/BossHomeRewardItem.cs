/*
 * Defines a protobuf-net message pairing a string under tag 1 with one nested TokenAndGoodsItem
 * under tag 2. C0581_ActivityHomeBossRewardRespMessage carries a list of these.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BossHomeRewardItem")]
	public class BossHomeRewardItem : global::ProtoBuf.IExtensible
	{
		public BossHomeRewardItem() {}

		private string _indexName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"indexName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string indexName
		{
			get { return _indexName; }
			set { _indexName = value; }
		}

		/// <summary>
		/// No DefaultValue is set, so this nested item is written length-prefixed under tag 2 only
		/// when it is non-null. A message without tag 2 leaves it null, so callers must check for
		/// null before reading it.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _rewardList = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
