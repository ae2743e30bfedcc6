/*
 * Describes one upgrade entry: an integer goods id, a material item and a nested upgrade goods
 * item. All three are optional protobuf fields, and the two message fields start as null.
 */
namespace ProtoEquipmentMake
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MakeUpgradeItem")]
	public class MakeUpgradeItem : global::ProtoBuf.IExtensible
	{
		public MakeUpgradeItem() {}

		private int _goodsId;
		/// <summary>
		/// A zero goods id is the default and is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private global::ProtoGoodsCommon.TokenAndGoodsLiteItem _materialItem = default(global::ProtoGoodsCommon.TokenAndGoodsLiteItem);
		/// <summary>
		/// This is null until tag 2 is read, so a receiver must check it before use.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"materialItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsLiteItem materialItem
		{
			get { return _materialItem; }
			set { _materialItem = value; }
		}

		private global::ProtoEquipmentMake.UpgradeGoodsItem _upgradeGoodsItem = default(global::ProtoEquipmentMake.UpgradeGoodsItem);
		/// <summary>
		/// This nested message holds its own goods item and attribute list; it remains null when
		/// tag 3 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"upgradeGoodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoEquipmentMake.UpgradeGoodsItem upgradeGoodsItem
		{
			get { return _upgradeGoodsItem; }
			set { _upgradeGoodsItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
