/*
 * Notification with a repeated list of GoodsBaseItem under tag 1 and a shop id under tag 2. The
 * list can be empty, and the shop id can be 0 and absent.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0527_GoodsBaseGemListNotifyMessage")]
	public class C0527_GoodsBaseGemListNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0527_GoodsBaseGemListNotifyMessage() {}

		/// <summary>
		/// Readonly and created on construction, so handlers can iterate it without a null check.
		/// Decoding adds entries to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _gemList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"gemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> gemList
		{
			get { return _gemList; }
		}

		/// <summary>
		/// A shopId of 0 is omitted. ShopType has Warehouse_Bag as 0, but this field is a plain int
		/// and is not tied to that enum here.
		/// </summary>
		private int _shopId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
