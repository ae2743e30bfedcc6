namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0507_GoodsBaseInfoRespMessage")]
	public class C0507_GoodsBaseInfoRespMessage : global::ProtoBuf.IExtensible
	{
		public C0507_GoodsBaseInfoRespMessage() {}

		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _item = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
