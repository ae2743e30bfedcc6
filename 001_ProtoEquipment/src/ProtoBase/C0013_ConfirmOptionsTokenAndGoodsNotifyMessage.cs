/*
 * A protobuf-net message with the ints confirm and originalCmd, the strings tips and title, and a
 * repeated list of GoodsBaseItem at tag 5. The list is created with the instance and exposed
 * through a getter only. Callers add items to that list rather than replace it, and protobuf-net
 * fills the same list when reading.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0013_ConfirmOptionsTokenAndGoodsNotifyMessage")]
	public class C0013_ConfirmOptionsTokenAndGoodsNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0013_ConfirmOptionsTokenAndGoodsNotifyMessage() {}

		private int _confirm;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"confirm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int confirm
		{
			get { return _confirm; }
			set { _confirm = value; }
		}

		private int _originalCmd;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"originalCmd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int originalCmd
		{
			get { return _originalCmd; }
			set { _originalCmd = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private string _title = string.Empty;
		/// <summary>
		/// title at tag 4 (key 0x22) is omitted when it is empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string title
		{
			get { return _title; }
			set { _title = value; }
		}

		/// <summary>
		/// Each element becomes its own length-delimited entry with the key 0x2A, in list order. An
		/// empty list writes nothing, and deserializing into an instance that already holds items
		/// appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _tokenAndGoodsLiteItem = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"tokenAndGoodsLiteItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> tokenAndGoodsLiteItem
		{
			get { return _tokenAndGoodsLiteItem; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
