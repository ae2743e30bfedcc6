/*
 * Carries seventeen optional members at tags 1 to 17: eleven ints, four bools, the float
 * remainTime and the buffName string. Tags follow the alphabetical order of the member names. A
 * new member therefore needs a fresh tag number rather than a renumbering, or peers built from
 * different layouts would misread each other. Members at their default of zero, false or empty are
 * left off the wire.
 */
namespace ProtoCommon
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuffItem")]
	public class BuffItem : global::ProtoBuf.IExtensible
	{
		public BuffItem() {}

		private int _buffId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buffId
		{
			get { return _buffId; }
			set { _buffId = value; }
		}

		/// <summary>
		/// Initialised to empty, so buffName is an empty string rather than null when tag 2 is
		/// absent.
		/// </summary>
		private string _buffName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"buffName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buffName
		{
			get { return _buffName; }
			set { _buffName = value; }
		}

		private int _buffType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buffType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int buffType
		{
			get { return _buffType; }
			set { _buffType = value; }
		}

		private int _casterId;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"casterId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int casterId
		{
			get { return _casterId; }
			set { _casterId = value; }
		}

		private int _casterType;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"casterType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int casterType
		{
			get { return _casterType; }
			set { _casterType = value; }
		}

		/// <summary>
		/// A bool is sent as the one-byte varint 1 when true. False is the default and is not
		/// written, so a false dieLost costs nothing.
		/// </summary>
		private bool _dieLost;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dieLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool dieLost
		{
			get { return _dieLost; }
			set { _dieLost = value; }
		}

		private int _effectId;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"effectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int effectId
		{
			get { return _effectId; }
			set { _effectId = value; }
		}

		private int _icon;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int icon
		{
			get { return _icon; }
			set { _icon = value; }
		}

		private int _layer;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"layer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int layer
		{
			get { return _layer; }
			set { _layer = value; }
		}

		/// <summary>
		/// persistTime holds only whole numbers, unlike remainTime at tag 12, which is a float.
		/// </summary>
		private int _persistTime;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"persistTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int persistTime
		{
			get { return _persistTime; }
			set { _persistTime = value; }
		}

		private bool _reading;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"reading", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool reading
		{
			get { return _reading; }
			set { _reading = value; }
		}

		/// <summary>
		/// A remainTime of 1.5 costs five bytes: the tag byte 0x65, then the four bytes of the IEEE
		/// 754 single-precision value.
		/// </summary>
		private float _remainTime;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}

		/// <summary>
		/// A replacedBuffId of zero is not written, so zero reads back the same as an absent value.
		/// </summary>
		private int _replacedBuffId;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"replacedBuffId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int replacedBuffId
		{
			get { return _replacedBuffId; }
			set { _replacedBuffId = value; }
		}

		private int _roleId;
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private int _roleType;
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"roleType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int roleType
		{
			get { return _roleType; }
			set { _roleType = value; }
		}

		private bool _transLost;
		/// <summary>
		/// Tags 16 and 17 need two-byte keys, since field numbers above 15 no longer fit in one
		/// byte. A true transLost therefore costs three bytes: 0x80 0x01 and then 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"transLost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool transLost
		{
			get { return _transLost; }
			set { _transLost = value; }
		}

		private bool _versionNew;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"versionNew", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool versionNew
		{
			get { return _versionNew; }
			set { _versionNew = value; }
		}

		/// <summary>
		/// Stores any field whose tag is outside 1 to 17 and writes it back on the next
		/// serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
