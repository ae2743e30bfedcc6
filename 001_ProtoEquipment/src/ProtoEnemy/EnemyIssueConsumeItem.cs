/*
 * One issue option in C1220_EnemyPanelRespMessage.consumes, carrying a goods cost, an
 * EnemyRewardItem and a wantedType as fields 1 to 3.
 */
namespace ProtoEnemy
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"EnemyIssueConsumeItem")]
	public class EnemyIssueConsumeItem : global::ProtoBuf.IExtensible
	{
		public EnemyIssueConsumeItem() {}

		/// <summary>
		/// Null by default and left out when null, so an option with no goods cost reads back with
		/// consumeGoods null.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseNumItem _consumeGoods = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"consumeGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseNumItem consumeGoods
		{
			get { return _consumeGoods; }
			set { _consumeGoods = value; }
		}

		/// <summary>
		/// Also null until set, though it has no DefaultValue attribute. protobuf-net still skips a
		/// null reference, so readers must null-check reward as well.
		/// </summary>
		private global::ProtoEnemy.EnemyRewardItem _reward = default(global::ProtoEnemy.EnemyRewardItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoEnemy.EnemyRewardItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		/// <summary>
		/// A wantedType of 0 is left out and reads back as 0.
		/// </summary>
		private int _wantedType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wantedType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int wantedType
		{
			get { return _wantedType; }
			set { _wantedType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
