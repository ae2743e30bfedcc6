/*
 * Describes one boss reward entry as protobuf fields 1 to 7. It holds a boss name, an optional
 * nested TokenAndGoodsItem, a token name, and two count pairs: rewardNum with rewardMaxNum, and
 * tokenNum with tokenMaxNum.
 */
namespace ProtoAncientWorld
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AncientWorldBossRewardItem")]
	public class AncientWorldBossRewardItem : global::ProtoBuf.IExtensible
	{
		public AncientWorldBossRewardItem() {}

		private string _bossName = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bossName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bossName
		{
			get { return _bossName; }
			set { _bossName = value; }
		}

		/// <summary>
		/// reward starts null and, unlike the other nested objects in this document, is marked
		/// DefaultValue(null); a null reward is not written, so a reader gets null and must check
		/// before use.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _reward = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem reward
		{
			get { return _reward; }
			set { _reward = value; }
		}

		/// <summary>
		/// Fields here are initialized explicitly with default(int) and "", the same values the
		/// language would give, so they match their DefaultValue attributes and are omitted when
		/// unset.
		/// </summary>
		private int _rewardNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardNum
		{
			get { return _rewardNum; }
			set { _rewardNum = value; }
		}

		/// <summary>
		/// No code ties rewardNum to rewardMaxNum or tokenNum to tokenMaxNum; for example,
		/// rewardNum 3 with rewardMaxNum 5 is sent as the varints 03 and 05 under fields 3 and 4,
		/// and nothing stops the first from exceeding the second.
		/// </summary>
		private int _rewardMaxNum = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rewardMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardMaxNum
		{
			get { return _rewardMaxNum; }
			set { _rewardMaxNum = value; }
		}

		private string _tokenName = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tokenName
		{
			get { return _tokenName; }
			set { _tokenName = value; }
		}

		private int _tokenNum = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tokenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenNum
		{
			get { return _tokenNum; }
			set { _tokenNum = value; }
		}

		private int _tokenMaxNum = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tokenMaxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenMaxNum
		{
			get { return _tokenMaxNum; }
			set { _tokenMaxNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
