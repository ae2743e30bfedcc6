/*
 * Describes a standing within a phase: maxGroup, myGroup, myRank and phaseId on tags 1 to 4, a
 * topNItem list of FourSeasRankItem on tag 5 and topNToNext on tag 6. PhaseChaoItem carries a list
 * of these. Every integer is a plain varint that defaults to 0 and is left off the wire at 0.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FourSeasChaosDetailItem")]
	public class FourSeasChaosDetailItem : global::ProtoBuf.IExtensible
	{
		public FourSeasChaosDetailItem() {}

		private int _maxGroup;
		/// <summary>
		/// Nothing here ties maxGroup to myGroup, and no range check keeps myGroup at or below it,
		/// so any pair of ints decodes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"maxGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxGroup
		{
			get { return _maxGroup; }
			set { _maxGroup = value; }
		}

		private int _myGroup;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myGroup
		{
			get { return _myGroup; }
			set { _myGroup = value; }
		}

		private int _myRank;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}

		private int _phaseId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"phaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phaseId
		{
			get { return _phaseId; }
			set { _phaseId = value; }
		}

		/// <summary>
		/// Uses the same element type as PhasePreItem.topNItem and the phase result topN list, so
		/// code that handles FourSeasRankItem applies to all three.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> _topNItem = new global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"topNItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoFourSeas.FourSeasRankItem> topNItem
		{
			get { return _topNItem; }
		}

		private int _topNToNext;
		/// <summary>
		/// Tag 6 follows the list on tag 5; protobuf-net writes members in tag order, but a decoder
		/// accepts them in any order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"topNToNext", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
