/*
 * Describes one drop reward: a GoodsBaseItem from ProtoGoodsCommon under tag 1, plus the ints
 * rewardNum and rewardType under tags 2 and 3.
 */
namespace ProtoDrop
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DropRewardItem")]
	public class DropRewardItem : global::ProtoBuf.IExtensible
	{
		public DropRewardItem() {}

		/// <summary>
		/// Has no DefaultValue attribute, unlike the int fields. It holds default(GoodsBaseItem)
		/// until a tag-1 record is read or a value is assigned.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goodsBaseItem = default(global::ProtoGoodsCommon.GoodsBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsBaseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseItem goodsBaseItem
		{
			get { return _goodsBaseItem; }
			set { _goodsBaseItem = value; }
		}

		private int _rewardNum;
		/// <summary>
		/// rewardNum 0 and rewardType 0 are both omitted, so a reward whose two ints are zero costs
		/// nothing beyond its tag-1 record.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardNum
		{
			get { return _rewardNum; }
			set { _rewardNum = value; }
		}

		private int _rewardType;
		/// <summary>
		/// Stored as a plain int; this class gives no meaning to particular rewardType values.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rewardType
		{
			get { return _rewardType; }
			set { _rewardType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
