/*
 * Wraps a single ProtoGoodsCommon.GoodsLiteItem as a protobuf-net message under tag 1, with an
 * extension slot that keeps any other tags found on the wire.
 */
namespace ProtoImmortal
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WashingItem")]
	public class WashingItem : global::ProtoBuf.IExtensible
	{
		public WashingItem() {}

		/// <summary>
		/// Starts as null, and while it is unset nothing is written for tag 1.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsLiteItem _goods = default(global::ProtoGoodsCommon.GoodsLiteItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
