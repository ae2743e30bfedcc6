/*
 * Protobuf-net message with two optional nested messages, a goods item at tag 1 and a token item
 * at tag 2, either of which may be missing from a payload.
 */
namespace ProtoChat
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1806_ChatConfigRespMessage")]
	public class C1806_ChatConfigRespMessage : global::ProtoBuf.IExtensible
	{
		public C1806_ChatConfigRespMessage() {}

		/// <summary>
		/// Starts as null and stays null when tag 1 is absent, so code reading goods must check for
		/// null first; token at tag 2 behaves the same way and is handled independently.
		/// </summary>
		private global::ProtoGoodsCommon.GoodsBaseItem _goods = default(global::ProtoGoodsCommon.GoodsBaseItem);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsBaseItem goods
		{
			get { return _goods; }
			set { _goods = value; }
		}

		private global::ProtoCommon.TokenTypeValueItem _token = default(global::ProtoCommon.TokenTypeValueItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem token
		{
			get { return _token; }
			set { _token = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
