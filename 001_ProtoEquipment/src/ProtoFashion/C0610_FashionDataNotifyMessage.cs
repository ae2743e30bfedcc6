/*
 * Notification body listed as command 610 in the ProtoFashion enum, pushing the current
 * train-consume goods item and a list of FashionDataItem entries at tags 1 and 2.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0610_FashionDataNotifyMessage")]
	public class C0610_FashionDataNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0610_FashionDataNotifyMessage() {}

		/// <summary>
		/// Stays null until set or received; protobuf-net skips a null member when writing, so tag
		/// 1 is then absent.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _curTrainConsumeItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"curTrainConsumeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem curTrainConsumeItem
		{
			get { return _curTrainConsumeItem; }
			set { _curTrainConsumeItem = value; }
		}

		/// <summary>
		/// Getter-only list filled in place during deserialization; an empty list writes nothing
		/// for tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFashion.FashionDataItem> _items = new global::System.Collections.Generic.List<global::ProtoFashion.FashionDataItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFashion.FashionDataItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
