/*
 * Carries an integer detail, an info text, one token-and-goods item and a list of integer partner
 * ids as optional protobuf fields. The nested item stays null when absent, and the id list is
 * filled in place.
 */
namespace ProtoExplore
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1031_ExploreDoneRespMessage")]
	public class C1031_ExploreDoneRespMessage : global::ProtoBuf.IExtensible
	{
		public C1031_ExploreDoneRespMessage() {}

		private int _detail;
		/// <summary>
		/// The detail here is an int, while the detail-response message declares its detail as a
		/// string under the same tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private global::ProtoGoodsCommon.TokenAndGoodsItem _items = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		/// <summary>
		/// Despite the plural name this is a single nested message, not a list; it stays null when
		/// tag 3 is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem items
		{
			get { return _items; }
			set { _items = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _partnerId = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// IsPacked is not set, so each id is written as its own tag-4 varint, and a negative id
		/// takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"partnerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> partnerId
		{
			get { return _partnerId; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
