/*
 * Protobuf-net message for a chest panel, with a repeated GoodsBaseItem list at tag 1 and the
 * panel name at tag 2.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityChestPanelItem")]
	public class ActivityChestPanelItem : global::ProtoBuf.IExtensible
	{
		public ActivityChestPanelItem() {}

		/// <summary>
		/// This list has a getter only and deserialization appends to it. Deserializing into an
		/// instance that already holds goods adds to them rather than replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _item = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> item
		{
			get { return _item; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
