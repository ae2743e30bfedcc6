/*
 * Holds the protobuf-net payload of command 1026 under tags 1 to 9: an id, lists of
 * TanBaoExtraRewardItem, TanBaoRewardItem and TanBaoOptionItem entries, a float lucky value with
 * an int maximum beside it, an int time, a shop id and a nested ProtoGoodsCommon.GoodsBaseNumItem
 * ticket. The three lists are get-only and created with the object, so they are empty rather than
 * null when absent. ticketGoods stays null unless tag 8 arrives. Each TanBaoExtraRewardItem itself
 * nests a list of ProtoDrop.DropRewardItem.
 */
using System;
using System.Collections.Generic;
namespace ProtoTanBao
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1026_TanBaoDetailRespMessage")]
	public class C1026_TanBaoDetailRespMessage : global::ProtoBuf.IExtensible
	{
		public C1026_TanBaoDetailRespMessage() {}

		private int _id = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private readonly global::System.Collections.Generic.List<TanBaoExtraRewardItem> _extraRewards = new global::System.Collections.Generic.List<TanBaoExtraRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"extraRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TanBaoExtraRewardItem> extraRewards
		{
			get { return _extraRewards; }
		}
		private float _tanBaoLucky = default(float);
		/// <summary>
		/// FixedSize writes four bytes. tanBaoLucky is a float here but an int in
		/// C1027_TanBaoPrepareRespMessage, so a value moved between the two needs a conversion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tanBaoLucky", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float tanBaoLucky
		{
			get { return _tanBaoLucky; }
			set { _tanBaoLucky = value; }
		}
		/// <summary>
		/// Declared without an initializer, which for an int field still starts at 0, matching its
		/// DefaultValue.
		/// </summary>
		private int _tanBaoTime;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tanBaoTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tanBaoTime
		{
			get { return _tanBaoTime; }
			set { _tanBaoTime = value; }
		}
		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}
		private int _maxTanBaoLucky = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxTanBaoLucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxTanBaoLucky
		{
			get { return _maxTanBaoLucky; }
			set { _maxTanBaoLucky = value; }
		}
		private readonly global::System.Collections.Generic.List<TanBaoRewardItem> _rewardList = new global::System.Collections.Generic.List<TanBaoRewardItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TanBaoRewardItem> rewardList
		{
			get { return _rewardList; }
		}
		/// <summary>
		/// Null until tag 8 is read or a caller assigns it; a null value writes nothing.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseNumItem _ticketGoods;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ticketGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseNumItem ticketGoods
		{
			get { return _ticketGoods; }
			set { _ticketGoods = value; }
		}
		/// <summary>
		/// Tag 9 entries are appended in wire order. Like the other two lists, the field is
		/// readonly, so a caller clears it rather than replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TanBaoOptionItem> _optionList = new global::System.Collections.Generic.List<TanBaoOptionItem>();
		[global::ProtoBuf.ProtoMember(9, Name=@"optionList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TanBaoOptionItem> optionList
		{
			get { return _optionList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
