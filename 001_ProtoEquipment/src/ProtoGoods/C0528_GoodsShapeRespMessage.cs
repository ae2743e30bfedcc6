/*
 * Response for 528 holding an optional GoodsShapeItem and an int type. The nested item is absent
 * unless the sender included tag 1.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0528_GoodsShapeRespMessage")]
	public class C0528_GoodsShapeRespMessage : global::ProtoBuf.IExtensible
	{
		public C0528_GoodsShapeRespMessage() {}

		/// <summary>
		/// Starts null and has no DefaultValue attribute. Protobuf-net writes it only when it is
		/// not null, and a reader gets null when tag 1 is absent.
		/// </summary>
		private global::ProtoGoods.GoodsShapeItem _goodsShapeItem = default(global::ProtoGoods.GoodsShapeItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsShapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoods.GoodsShapeItem goodsShapeItem
		{
			get { return _goodsShapeItem; }
			set { _goodsShapeItem = value; }
		}

		/// <summary>
		/// type is carried back as a plain int. A 0 is left off the wire.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
