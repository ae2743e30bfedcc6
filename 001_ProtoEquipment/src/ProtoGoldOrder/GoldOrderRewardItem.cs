/*
 * Describes one reward level: two bools, a level number and a repeated list of GoodsBaseItem
 * entries under tag 2. Scalar fields equal to their defaults (false or 0) are skipped on the wire
 * and read back as those defaults.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldOrderRewardItem")]
	public class GoldOrderRewardItem : global::ProtoBuf.IExtensible
	{
		public GoldOrderRewardItem() {}

		/// <summary>
		/// false equals the default, so only true is written. An absent tag 1 reads back as false.
		/// </summary>
		private bool _canReceive;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"canReceive", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool canReceive
		{
			get { return _canReceive; }
			set { _canReceive = value; }
		}

		/// <summary>
		/// The list is readonly and created up front, so it is never null. Protobuf-net adds
		/// decoded entries into this instance, and callers fill it with Add since there is no
		/// setter. An empty list puts nothing on the wire.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _goodsItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> goodsItem
		{
			get { return _goodsItem; }
		}

		private bool _open;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool open
		{
			get { return _open; }
			set { _open = value; }
		}

		private int _level;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
