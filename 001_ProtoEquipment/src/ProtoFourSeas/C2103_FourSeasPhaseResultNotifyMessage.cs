/*
 * Reports the end of a phase: myRank, myScore, phaseId and status as varint integers on tags 1, 2,
 * 3 and 5, a ProtoGoodsCommon goods list on tag 4 and a FourSeasRankItem list on tag 6. Every
 * scalar defaults to 0, and both lists start empty and are only ever filled in place, never
 * replaced.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2103_FourSeasPhaseResultNotifyMessage")]
	public class C2103_FourSeasPhaseResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C2103_FourSeasPhaseResultNotifyMessage() {}

		private int _myRank;
		/// <summary>
		/// Tag 1 as a plain varint, so rank 3 goes out as 0x08 0x03; a negative value would take
		/// ten bytes because the int is sign-extended.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}

		private int _myScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myScore
		{
			get { return _myScore; }
			set { _myScore = value; }
		}

		private int _phaseId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"phaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phaseId
		{
			get { return _phaseId; }
			set { _phaseId = value; }
		}

		/// <summary>
		/// Each GoodsBaseItem is its own length-prefixed entry under key byte 0x22; decoding into
		/// an existing object appends to this list rather than clearing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _reward = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> reward
		{
			get { return _reward; }
		}

		/// <summary>
		/// Value 0 is omitted on the wire, so a receiver cannot tell a status of 0 that was sent
		/// from one that was missing.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		/// <summary>
		/// Entries keep the order in which they arrive; the serializer does not sort them by rank.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> _topN = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"topN", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> topN
		{
			get { return _topN; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
