/*
 * Defines a protobuf-net message of eight fields. It has three ints, two strings and a bool, plus
 * a nested PointItem under tag 7 and a repeated GoodsBaseItem list under tag 8. Scalars are
 * written only when they differ from their defaults, the nested item only when it is non-null, and
 * the list only when it is non-empty.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0458_AnswerPanelRespMessage")]
	public class C0458_AnswerPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C0458_AnswerPanelRespMessage() {}

		private int _activityId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityId
		{
			get { return _activityId; }
			set { _activityId = value; }
		}

		private string _activityName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"activityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activityName
		{
			get { return _activityName; }
			set { _activityName = value; }
		}

		/// <summary>
		/// TwosComplement writes the value as a plain varint, so a small positive value such as 5
		/// takes one byte after the key. Any negative value takes ten bytes, because it is
		/// sign-extended to 64 bits.
		/// </summary>
		private int _bestScore;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bestScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bestScore
		{
			get { return _bestScore; }
			set { _bestScore = value; }
		}

		/// <summary>
		/// Follows the same encoding as tag 3, and a value of 0 is omitted from the message.
		/// </summary>
		private int _curScore;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"curScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curScore
		{
			get { return _curScore; }
			set { _curScore = value; }
		}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// The key for tag 6 is (6 &lt;&lt; 3) | 0 = 0x30, so a true value is written as 30 01. A
		/// false value is not written at all.
		/// </summary>
		private bool _hideBtn;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hideBtn", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool hideBtn
		{
			get { return _hideBtn; }
			set { _hideBtn = value; }
		}

		/// <summary>
		/// This field has no DefaultValue and starts null. It is serialized length-prefixed only
		/// when it has been assigned.
		/// </summary>
		private global::ProtoCommon.PointItem _point = default(global::ProtoCommon.PointItem);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"point", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.PointItem point
		{
			get { return _point; }
			set { _point = value; }
		}

		/// <summary>
		/// The list is readonly with no setter, so decoding appends to whatever it already holds.
		/// Clear it first when reusing an instance, or the entries will double up.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> _rewardList = new global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem>();
		[global::ProtoBuf.ProtoMember(8, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGoodsCommon.GoodsBaseItem> rewardList
		{
			get { return _rewardList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// protobuf-net keeps unrecognised tags in this object and writes them back on
		/// serialization, so fields added by a newer peer survive a round trip. It is created
		/// lazily when createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
