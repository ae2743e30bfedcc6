/*
 * Describes one casual-game entry as carried by C1735_CasualGamesNewRespMessage. It combines ints,
 * bools, a float and strings with several optional nested messages: FindingFaultItem,
 * FindingPointItem (used twice), GestureCrossItem, MatchPicItem, OneStrokeItem, PuzzlePicItem and
 * PuzzleWordItem. Each nested member starts null and is written only when set, so a reader can
 * tell which of them arrived by checking for null. Scalars and strings equal to their defaults are
 * left out of the bytes, and tags 1 to 18 are what peers match on.
 */
namespace ProtoCasualGames
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CasualGamesDetailItem")]
	public class CasualGamesDetailItem : global::ProtoBuf.IExtensible
	{
		public CasualGamesDetailItem() {}

		private int _changingResId;
		/// <summary>
		/// changingResId is an int, whereas FindingPointItem.resId is a string. Values do not
		/// convert between the two on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"changingResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changingResId
		{
			get { return _changingResId; }
			set { _changingResId = value; }
		}

		private bool _closeEndUI;
		/// <summary>
		/// A false bool is the default and is skipped. Only true is written, as a tag byte plus one
		/// value byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"closeEndUI", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool closeEndUI
		{
			get { return _closeEndUI; }
			set { _closeEndUI = value; }
		}

		private float _countdown;
		/// <summary>
		/// FixedSize writes the float as four little-endian bytes under the 32-bit wire type, so
		/// countdown 3.5 takes five bytes including the tag. A value of 0.0 is skipped. Changing
		/// DataFormat here alters the wire type and breaks decoding against peers that use the old
		/// one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"countdown", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float countdown
		{
			get { return _countdown; }
			set { _countdown = value; }
		}

		private string _endEffect = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string endEffect
		{
			get { return _endEffect; }
			set { _endEffect = value; }
		}

		private global::ProtoCasualGames.FindingFaultItem _findingFaultItem = default(global::ProtoCasualGames.FindingFaultItem);
		/// <summary>
		/// No DefaultValue attribute, and it starts null. protobuf-net writes nothing for null, so
		/// an absent tag 5 decodes as null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"findingFaultItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.FindingFaultItem findingFaultItem
		{
			get { return _findingFaultItem; }
			set { _findingFaultItem = value; }
		}

		private global::ProtoCasualGames.FindingPointItem _findingPointItem = default(global::ProtoCasualGames.FindingPointItem);
		/// <summary>
		/// findingPointItem at tag 6 and movePicItem at tag 11 share the FindingPointItem type.
		/// They are decoded independently and told apart only by tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"findingPointItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.FindingPointItem findingPointItem
		{
			get { return _findingPointItem; }
			set { _findingPointItem = value; }
		}

		private bool _fromOrgan;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fromOrgan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool fromOrgan
		{
			get { return _fromOrgan; }
			set { _fromOrgan = value; }
		}

		private global::ProtoCasualGames.GestureCrossItem _gestureCrossItem = null;
		/// <summary>
		/// Unlike the other nested members, this one has an explicit DefaultValue(null). The wire
		/// effect is the same: null is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"gestureCrossItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public global::ProtoCasualGames.GestureCrossItem gestureCrossItem
		{
			get { return _gestureCrossItem; }
			set { _gestureCrossItem = value; }
		}

		private int _id;
		/// <summary>
		/// The varint id at tag 9 is skipped when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		private global::ProtoCasualGames.MatchPicItem _matchPicItem = default(global::ProtoCasualGames.MatchPicItem);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"matchPicItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.MatchPicItem matchPicItem
		{
			get { return _matchPicItem; }
			set { _matchPicItem = value; }
		}

		private global::ProtoCasualGames.FindingPointItem _movePicItem = default(global::ProtoCasualGames.FindingPointItem);
		/// <summary>
		/// Same type as findingPointItem but a separate tag. Setting one leaves the other null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"movePicItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.FindingPointItem movePicItem
		{
			get { return _movePicItem; }
			set { _movePicItem = value; }
		}

		private global::ProtoCasualGames.OneStrokeItem _oneStrokeItem = default(global::ProtoCasualGames.OneStrokeItem);
		/// <summary>
		/// When set, it carries a node list whose neighbor ints are plain numbers. This class does
		/// not check them against anything.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"oneStrokeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.OneStrokeItem oneStrokeItem
		{
			get { return _oneStrokeItem; }
			set { _oneStrokeItem = value; }
		}

		private string _puzzleLockData = string.Empty;
		/// <summary>
		/// A plain string rather than a nested message, so any structure inside it is opaque to
		/// this contract. An empty value is not written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"puzzleLockData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string puzzleLockData
		{
			get { return _puzzleLockData; }
			set { _puzzleLockData = value; }
		}

		private global::ProtoCasualGames.PuzzlePicItem _puzzlePicItem = default(global::ProtoCasualGames.PuzzlePicItem);
		/// <summary>
		/// Nested picture-puzzle data. When null it writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"puzzlePicItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.PuzzlePicItem puzzlePicItem
		{
			get { return _puzzlePicItem; }
			set { _puzzlePicItem = value; }
		}

		private global::ProtoCasualGames.PuzzleWordItem _puzzleWordItem = default(global::ProtoCasualGames.PuzzleWordItem);
		/// <summary>
		/// Nested word-puzzle data. When null it writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"puzzleWordItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCasualGames.PuzzleWordItem puzzleWordItem
		{
			get { return _puzzleWordItem; }
			set { _puzzleWordItem = value; }
		}

		private int _scratchResId;
		/// <summary>
		/// scratchResId is an int, skipped when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"scratchResId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int scratchResId
		{
			get { return _scratchResId; }
			set { _scratchResId = value; }
		}

		private string _successInfo = string.Empty;
		/// <summary>
		/// An empty successInfo is not written and reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"successInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string successInfo
		{
			get { return _successInfo; }
			set { _successInfo = value; }
		}

		private bool _timeoutMeansSuccess;
		/// <summary>
		/// A false timeoutMeansSuccess is skipped, and a reader sees false when the tag is absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"timeoutMeansSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool timeoutMeansSuccess
		{
			get { return _timeoutMeansSuccess; }
			set { _timeoutMeansSuccess = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Keeps unknown tags so that re-encoding does not drop them.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
