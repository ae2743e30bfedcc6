/*
 * Carries the state of a gameplay entry as a protobuf-net message with twelve optional fields
 * under tags 1 to 12. The fields cover display values (name, detail, iconId, angle, panelScale,
 * shapeItem), the counters curNum and maxNum, two reward texts, a plate flag and a type code.
 * C1781_GamePlayModifyNotifyMessage has only a curNum field of its own, and
 * C1782_GamePlayRemoveNotifyMessage has no fields at all.
 */
namespace ProtoGamePlay
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1780_GamePlayNotifyMessage")]
	public class C1780_GamePlayNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1780_GamePlayNotifyMessage() {}

		/// <summary>
		/// angle is an int sent as a varint. TwosComplement does not zigzag-encode, so a negative
		/// angle takes ten bytes.
		/// </summary>
		private int _angle;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int angle
		{
			get { return _angle; }
			set { _angle = value; }
		}

		/// <summary>
		/// curNum and maxNum are stored independently, and no check here ties one to the other.
		/// </summary>
		private int _curNum;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curNum
		{
			get { return _curNum; }
			set { _curNum = value; }
		}

		private string _detail = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"detail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string detail
		{
			get { return _detail; }
			set { _detail = value; }
		}

		private int _iconId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private int _maxNum;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"maxNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxNum
		{
			get { return _maxNum; }
			set { _maxNum = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		/// <summary>
		/// panelScale uses FixedSize, so any nonzero float takes exactly four bytes after its tag.
		/// 0.0 equals the DefaultValue and is not written, so an absent field and an explicit 0.0
		/// decode the same.
		/// </summary>
		private float _panelScale;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"panelScale", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float panelScale
		{
			get { return _panelScale; }
			set { _panelScale = value; }
		}

		/// <summary>
		/// plate is written only when true.
		/// </summary>
		private bool _plate;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"plate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool plate
		{
			get { return _plate; }
			set { _plate = value; }
		}

		private string _rewardDetail = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"rewardDetail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardDetail
		{
			get { return _rewardDetail; }
			set { _rewardDetail = value; }
		}

		/// <summary>
		/// rewardDetail2 is a second, separate string at tag 10. Both reward texts are omitted
		/// while empty.
		/// </summary>
		private string _rewardDetail2 = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"rewardDetail2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string rewardDetail2
		{
			get { return _rewardDetail2; }
			set { _rewardDetail2 = value; }
		}

		/// <summary>
		/// shapeItem keeps the default of its type unless tag 11 brings a nested message.
		/// </summary>
		private global::ProtoCommon.ShapeItem _shapeItem = default(global::ProtoCommon.ShapeItem);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shapeItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.ShapeItem shapeItem
		{
			get { return _shapeItem; }
			set { _shapeItem = value; }
		}

		/// <summary>
		/// type is the last field, at tag 12. A 0 is omitted, and 0 is also what decoding yields
		/// when the field is missing.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
