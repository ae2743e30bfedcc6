/*
 * Describes one upgrade option: an int type, a text, a repeated list of GoodsBaseItem under tag 3,
 * and a token type and token value as two separate ints. Every scalar field is optional and is
 * left out of the output while it holds its default.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GoldOrderUpgradeItem")]
	public class GoldOrderUpgradeItem : global::ProtoBuf.IExtensible
	{
		public GoldOrderUpgradeItem() {}

		private int _type;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		/// <summary>
		/// Initialised with "" rather than string.Empty. Both are the same empty value, so it
		/// matches the DefaultValue and an unchanged desc is not sent.
		/// </summary>
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Get-only and never null. Merging a second message into the same object appends to the
		/// entries already in the list instead of replacing them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _item = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> item
		{
			get { return _item; }
		}

		/// <summary>
		/// tokenType and tokenValue (tag 5) are written independently. A zero in either is omitted
		/// and reads back as 0, so a pair of 3 and 0 arrives as just tag 4.
		/// </summary>
		private int _tokenType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}

		private int _tokenValue;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenValue
		{
			get { return _tokenValue; }
			set { _tokenValue = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
