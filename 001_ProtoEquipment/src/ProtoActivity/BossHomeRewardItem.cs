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

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardList
		{
			get { return _rewardList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
