/*
 * Response to 1636 listing GoodsBaseItem entries under tag 1, together with a token type, a token
 * amount and the upLevel, all varint ints under tags 2 to 4.
 */
namespace ProtoGoldOrder
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1636_GoldOrderUpLevelPanelRespMessage")]
	public class C1636_GoldOrderUpLevelPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1636_GoldOrderUpLevelPanelRespMessage() {}

		/// <summary>
		/// Repeated and getter-only: protobuf-net appends decoded entries to this list. An empty
		/// list writes nothing, and reusing an instance for a second decode keeps the first
		/// decode's entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _item = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> item
		{
			get { return _item; }
		}

		/// <summary>
		/// tokenType and tokenValue travel as separate plain ints, and pairing them is left to the
		/// reader of this message.
		/// </summary>
		private int _tokenType;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenType
		{
			get { return _tokenType; }
			set { _tokenType = value; }
		}

		private int _tokenValue;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"tokenValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tokenValue
		{
			get { return _tokenValue; }
			set { _tokenValue = value; }
		}

		/// <summary>
		/// upLevel sits at tag 4 here but at tag 2 in the 1636 request, so request bytes read with
		/// this class would land upLevel in tokenType.
		/// </summary>
		private int _upLevel;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"upLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int upLevel
		{
			get { return _upLevel; }
			set { _upLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
