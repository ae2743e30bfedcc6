/*
 * Reward entry tying one TokenAndGoodsItem from ProtoGoodsCommon, at field 1, to two ints, maxRank
 * at field 2 and minRank at field 3.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRobRewardItem")]
	public class GuildRobRewardItem : global::ProtoBuf.IExtensible
	{
		public GuildRobRewardItem() {}

		/// <summary>
		/// A nested message that defaults to null; if it is absent on the wire, it stays null after
		/// reading.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _item = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		/// <summary>
		/// maxRank is field 2 and minRank is field 3, the reverse of alphabetical pairing by rank.
		/// Nothing here orders the two values, and a zero for either is not written.
		/// </summary>
		private int _maxRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxRank
		{
			get { return _maxRank; }
			set { _maxRank = value; }
		}

		private int _minRank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int minRank
		{
			get { return _minRank; }
			set { _minRank = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
