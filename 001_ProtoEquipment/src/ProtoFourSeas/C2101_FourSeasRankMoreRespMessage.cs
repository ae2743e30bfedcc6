/*
 * Response body with a page of FourSeas ranks: groupId and phaseId, maxGroupNum, myRank and
 * myScore, and a repeated FourSeasRankItem list, at tags 1 to 6.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2101_FourSeasRankMoreRespMessage")]
	public class C2101_FourSeasRankMoreRespMessage : global::ProtoBuf.IExtensible
	{
		public C2101_FourSeasRankMoreRespMessage() {}

		/// <summary>
		/// groupId and phaseId share names with the request's two fields, so the reply can be
		/// matched to the group and phase asked for.
		/// </summary>
		private int _groupId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int groupId
		{
			get { return _groupId; }
			set { _groupId = value; }
		}

		/// <summary>
		/// This class stores groupId and maxGroupNum without comparing them.
		/// </summary>
		private int _maxGroupNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxGroupNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxGroupNum
		{
			get { return _maxGroupNum; }
			set { _maxGroupNum = value; }
		}

		/// <summary>
		/// A rank of 0 is the declared default and is not written, so it reads back the same as an
		/// absent tag.
		/// </summary>
		private int _myRank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}

		private int _myScore;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"myScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myScore
		{
			get { return _myScore; }
			set { _myScore = value; }
		}

		private int _phaseId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"phaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phaseId
		{
			get { return _phaseId; }
			set { _phaseId = value; }
		}

		/// <summary>
		/// Read-only list at tag 6; received entries are appended to it and an empty list writes
		/// nothing, so the number of ranks is ranks.Count, not a separate field.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> _ranks = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem>();
		[global::ProtoBuf.ProtoMember(6, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> ranks
		{
			get { return _ranks; }
		}

		/// <summary>
		/// Holds data for undeclared tags, created on first request with createIfMissing set to
		/// true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
