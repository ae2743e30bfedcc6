/*
 * Notification carrying a container type to clean and a repeated list of GoodsOperateItem entries.
 * The ProtoGoods enum names its command number as 503. Each entry stands on its own.
 */
namespace ProtoGoods
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0503_GoodsOperateNotifyMessage")]
	public class C0503_GoodsOperateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0503_GoodsOperateNotifyMessage() {}

		/// <summary>
		/// A cleanContainerType of 0 is not written, so a reader cannot tell it from an absent tag
		/// 1.
		/// </summary>
		private int _cleanContainerType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cleanContainerType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cleanContainerType
		{
			get { return _cleanContainerType; }
			set { _cleanContainerType = value; }
		}

		/// <summary>
		/// Never null and filled by adding. The list keeps the entries in the order they were sent,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoods.GoodsOperateItem> _items = new global::System.Collections.Generic.List<global::ProtoGoods.GoodsOperateItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoods.GoodsOperateItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
