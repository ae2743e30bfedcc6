/*
 * Request carrying one goods id. It shares its number with C0507_GoodsBaseInfoRespMessage, which
 * holds a single GoodsBaseItem.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0507_GoodsBaseInfoReqMessage")]
	public class C0507_GoodsBaseInfoReqMessage : global::ProtoBuf.IExtensible
	{
		public C0507_GoodsBaseInfoReqMessage() {}

		/// <summary>
		/// A goodsId of 0 is not written, so the receiver cannot tell it from an omitted field.
		/// </summary>
		private int _goodsId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsId
		{
			get { return _goodsId; }
			set { _goodsId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
