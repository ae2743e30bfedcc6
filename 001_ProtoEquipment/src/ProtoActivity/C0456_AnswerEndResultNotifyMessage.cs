/*
 * Defines a protobuf-net message with an int under tag 1, a repeated AnswerRanItem list under tag
 * 2, one nested TokenAndGoodsItem under tag 3 and an int under tag 4. Only the two ints and the
 * list have non-null starting values.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0456_AnswerEndResultNotifyMessage")]
	public class C0456_AnswerEndResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0456_AnswerEndResultNotifyMessage() {}

		private int _mapId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int mapId
		{
			get { return _mapId; }
			set { _mapId = value; }
		}

		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds each decoded element to the
		/// existing list. Deserializing into a reused instance therefore appends to old entries
		/// instead of replacing them, and an empty list writes nothing under tag 2.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoActivity.AnswerRanItem> _rankList = new global::System.Collections.Generic.List<global::ProtoActivity.AnswerRanItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rankList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoActivity.AnswerRanItem> rankList
		{
			get { return _rankList; }
		}

		/// <summary>
		/// Holds a single nested item rather than a list, and it stays null unless tag 3 is present
		/// on the wire.
		/// </summary>
		private global::ProtoGoodsCommon.TokenAndGoodsItem _rewardList = default(global::ProtoGoodsCommon.TokenAndGoodsItem);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoGoodsCommon.TokenAndGoodsItem rewardList
		{
			get { return _rewardList; }
			set { _rewardList = value; }
		}

		private int _score;
		/// <summary>
		/// This is a plain int, unlike the nested ActivityScoreItem that C0459 carries under its
		/// own score member. A score of 0 is omitted when written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
