/*
 * Defines a rank response contract with five optional varint ints at tags 1, 2, 5, 6 and 7 and two
 * repeated lists: ArenaDark1v1GoodsItem at tag 3 and ArenaDark1v1RankRoleItem at tag 4. The tags
 * follow the alphabetical order of the field names. Nothing in the class ties count to the length
 * of either list or checks the counters against each other; for example, winCount 3 and loseCount
 * 2 with count 0 decode unchanged.
 */
namespace ProtoArena
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0695_ArenaDark1v1RoleRankRespMessage")]
	public class C0695_ArenaDark1v1RoleRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C0695_ArenaDark1v1RoleRankRespMessage() {}

		private int _count;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int count
		{
			get { return _count; }
			set { _count = value; }
		}

		/// <summary>
		/// Zero is the default and is not written, so a reader cannot tell a rank of zero from a
		/// rank that was never sent.
		/// </summary>
		private int _curRank;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curRank
		{
			get { return _curRank; }
			set { _curRank = value; }
		}

		/// <summary>
		/// Readonly with no setter, so decoding appends to this list and an absent tag 3 leaves it
		/// empty.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1GoodsItem> _goodsItems = new global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1GoodsItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"goodsItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1GoodsItem> goodsItems
		{
			get { return _goodsItems; }
		}

		/// <summary>
		/// A list separate from goodsItems with its own tag and element type, so entries of one are
		/// never read into the other.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1RankRoleItem> _items = new global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1RankRoleItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoArena.ArenaDark1v1RankRoleItem> items
		{
			get { return _items; }
		}

		private int _loseCount;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"loseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int loseCount
		{
			get { return _loseCount; }
			set { _loseCount = value; }
		}

		private int _score;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private int _winCount;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"winCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winCount
		{
			get { return _winCount; }
			set { _winCount = value; }
		}

		/// <summary>
		/// Keeps undeclared fields for round-tripping. It stays null until something asks for it
		/// with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
