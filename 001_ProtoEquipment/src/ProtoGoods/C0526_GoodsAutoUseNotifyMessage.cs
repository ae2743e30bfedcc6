/*
 * Notification carrying one int, goodsSecondTypeId, under tag 1. It holds no other state.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0526_GoodsAutoUseNotifyMessage")]
	public class C0526_GoodsAutoUseNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0526_GoodsAutoUseNotifyMessage() {}

		/// <summary>
		/// 0 is the default and is skipped on the wire. A notification with 0 therefore has no
		/// fields, and a reader still sees 0.
		/// </summary>
		private int _goodsSecondTypeId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsSecondTypeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goodsSecondTypeId
		{
			get { return _goodsSecondTypeId; }
			set { _goodsSecondTypeId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
