/*
 * Response holding one optional GoodsBaseItem under tag 1. The ProtoGoods enum lists
 * C0507_GoodsBaseInfoResp as 507.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0507_GoodsBaseInfoRespMessage")]
	public class C0507_GoodsBaseInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0507_GoodsBaseInfoRespMessage() {}

		/// <summary>
		/// Starts null and stays null when tag 1 is absent. A handler must check it before reading
		/// the nested parts.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _item = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoGoodsCommon.GoodsBaseItem item
		{
			get { return _item; }
			set { _item = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
