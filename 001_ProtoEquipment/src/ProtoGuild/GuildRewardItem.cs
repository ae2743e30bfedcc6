/*
 * Wraps a single nested ProtoGoodsCommon.GoodsCommonItem under protobuf tag 1 so it can travel as
 * its own message.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildRewardItem")]
	public class GuildRewardItem : global::ProtoBuf.IExtensible
	{
		public GuildRewardItem() {}

		/// <summary>
		/// commonItem starts as null and has no DefaultValue, so an empty GuildRewardItem encodes
		/// to zero bytes and decodes back with commonItem null.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsCommonItem _commonItem = default(global::ProtoGoodsCommon.GoodsCommonItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commonItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsCommonItem commonItem
		{
			get { return _commonItem; }
			set { _commonItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
