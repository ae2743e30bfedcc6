/*
 * Holds rank and score for a phase, a FourSeasRankItem list and a topNToNext integer, on tags 1 to
 * 4. It shares its rank, list and topNToNext members with FourSeasChaosDetailItem, but under tags
 * 1, 3 and 4 instead of 3, 5 and 6, so the two cannot be decoded as each other.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PhasePreItem")]
	public class PhasePreItem : global::ProtoBuf.IExtensible
	{
		public PhasePreItem() {}

		/// <summary>
		/// A rank of 0 is never sent and reads back as 0, so the receiver sees 0 and a missing rank
		/// the same way.
		/// </summary>
		private int _rank;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rank
		{
			get { return _rank; }
			set { _rank = value; }
		}

		private int _score;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> _topNItem = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"topNItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> topNItem
		{
			get { return _topNItem; }
		}

		/// <summary>
		/// The key byte for tag 4 is 0x20, so a value of 10 is written as 0x20 0x0A.
		/// </summary>
		private int _topNToNext;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"topNToNext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int topNToNext
		{
			get { return _topNToNext; }
			set { _topNToNext = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
