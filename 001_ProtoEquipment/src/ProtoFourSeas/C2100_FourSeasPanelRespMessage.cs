/*
 * Response body for the FourSeas panel, carrying an activity id, honor values, phase state, a tips
 * string, a remaining-seconds count and two nested phase items. The twelve fields take tags 1 to
 * 12 in alphabetical order of field name. Each int is a signed varint left out when 0, the string
 * is left out when empty, and each nested item is left out when null.
 */
namespace ProtoFourSeas
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2100_FourSeasPanelRespMessage")]
	public class C2100_FourSeasPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C2100_FourSeasPanelRespMessage() {}

		/// <summary>
		/// Same name, tag 1 and format as activityId in C2100_FourSeasPanelReqMessage.
		/// </summary>
		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		private int _exitReduScore;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"exitReduScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int exitReduScore
		{
			get { return _exitReduScore; }
			set { _exitReduScore = value; }
		}

		/// <summary>
		/// honor and maxHonor are separate fields; this class does not clamp honor to maxHonor or
		/// check their order.
		/// </summary>
		private int _honor;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"honor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int honor
		{
			get { return _honor; }
			set { _honor = value; }
		}

		private int _maxHonor;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxHonor
		{
			get { return _maxHonor; }
			set { _maxHonor = value; }
		}

		/// <summary>
		/// Nested PhaseChaoItem at tag 5, null until received.
		/// </summary>
		private global::ProtoFourSeas.PhaseChaoItem _phaseChaos = default(global::ProtoFourSeas.PhaseChaoItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"phaseChaos", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFourSeas.PhaseChaoItem phaseChaos
		{
			get { return _phaseChaos; }
			set { _phaseChaos = value; }
		}

		/// <summary>
		/// Signed varint at tag 6; an explicit 0 and an absent tag both read back as 0.
		/// </summary>
		private int _phaseId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"phaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phaseId
		{
			get { return _phaseId; }
			set { _phaseId = value; }
		}

		/// <summary>
		/// Nested PhasePreItem at tag 7; like phaseChaos it may be null, so both need a null check
		/// before use.
		/// </summary>
		private global::ProtoFourSeas.PhasePreItem _phasePre = default(global::ProtoFourSeas.PhasePreItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"phasePre", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoFourSeas.PhasePreItem phasePre
		{
			get { return _phasePre; }
			set { _phasePre = value; }
		}

		/// <summary>
		/// Kept as a plain int, not an enum, so status values outside any known set pass through
		/// unchanged.
		/// </summary>
		private int _phaseStatus;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"phaseStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int phaseStatus
		{
			get { return _phaseStatus; }
			set { _phaseStatus = value; }
		}

		/// <summary>
		/// Initialized to string.Empty; an empty text writes nothing for tag 9.
		/// </summary>
		private string _phaseTips = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"phaseTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string phaseTips
		{
			get { return _phaseTips; }
			set { _phaseTips = value; }
		}

		/// <summary>
		/// Stored as received; nothing here decrements it, so any countdown has to be kept by the
		/// code that reads it.
		/// </summary>
		private int _remainSecond;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"remainSecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainSecond
		{
			get { return _remainSecond; }
			set { _remainSecond = value; }
		}

		/// <summary>
		/// Tag 11; this class does not compare it with phaseId.
		/// </summary>
		private int _stopOnPhaseId;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"stopOnPhaseId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int stopOnPhaseId
		{
			get { return _stopOnPhaseId; }
			set { _stopOnPhaseId = value; }
		}

		/// <summary>
		/// A third honor value with its own tag, separate from honor and maxHonor.
		/// </summary>
		private int _weekHonor;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"weekHonor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int weekHonor
		{
			get { return _weekHonor; }
			set { _weekHonor = value; }
		}

		/// <summary>
		/// Keeps undeclared tags, created lazily.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
