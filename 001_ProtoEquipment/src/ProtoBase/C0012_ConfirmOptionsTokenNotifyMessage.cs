/*
 * A protobuf-net message that mixes scalars with two nested messages. It holds the ints confirm
 * and originalCmd, a tips string, a GoodsLiteItem at tag 2 and a TokenTypeValueItem at tag 5. The
 * nested members start as null and have no DefaultValue. They stay null after deserializing a
 * message that lacks their tags, so readers must expect null.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0012_ConfirmOptionsTokenNotifyMessage")]
	public class C0012_ConfirmOptionsTokenNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0012_ConfirmOptionsTokenNotifyMessage() {}

		private int _confirm;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private global::ProtoGoodsCommon.GoodsLiteItem _goodsLiteItem = default(global::ProtoGoodsCommon.GoodsLiteItem);
		/// <summary>
		/// goodsLiteItem is written as a length-delimited submessage with the key 0x12, and only
		/// once an object has been assigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.GoodsLiteItem goodsLiteItem
		{
			get { return _goodsLiteItem; }
			set { _goodsLiteItem = value; }
		}

		private int _originalCmd;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"originalCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int originalCmd
		{
			get { return _originalCmd; }
			set { _originalCmd = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private global::ProtoCommon.TokenTypeValueItem _tokenItem = default(global::ProtoCommon.TokenTypeValueItem);
		/// <summary>
		/// tokenItem uses the key 0x2A. An assigned but empty TokenTypeValueItem still writes 0x2A
		/// 0x00, so it reads back as a non-null object rather than as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.TokenTypeValueItem tokenItem
		{
			get { return _tokenItem; }
			set { _tokenItem = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
