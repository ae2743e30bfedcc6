namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyIssueConsumeItem")]
	public class EnemyIssueConsumeItem : global::ProtoBuf.IExtensible
	{
		public EnemyIssueConsumeItem() {}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _consumeGoods = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"consumeGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> consumeGoods
		{
			get { return _consumeGoods; }
		}

		private global::ProtoGoodsCommon.GoodsBaseNumItem _reward = default(global::ProtoGoodsCommon.GoodsBaseNumItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseNumItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
