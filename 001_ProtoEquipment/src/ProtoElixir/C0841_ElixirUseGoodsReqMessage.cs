/*
 * Carries one int goodsId under tag 1. C0841_ElixirUseGoodsRespMessage shares its 0841 prefix.
 */
namespace ProtoElixir
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0841_ElixirUseGoodsReqMessage")]
	public class C0841_ElixirUseGoodsReqMessage : global::ProtoBuf.IExtensible
	{
		public C0841_ElixirUseGoodsReqMessage() {}

		private int _goodsId;
		/// <summary>
		/// A goodsId of 0 is not written, so a message with that value serializes to zero bytes.
		/// </summary>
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
