/*
 * Defines a protobuf-net notification of twelve tagged fields: one float, eight integers and three
 * strings, with no lists or nested messages. Every field is optional with a zero or empty default.
 * A notification in which only a few values are non-zero is therefore short on the wire, and a
 * reader gets 0 or an empty string for each omitted field.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4014_ActivityChestV2EnterNotifyMessage")]
	public class C4014_ActivityChestV2EnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C4014_ActivityChestV2EnterNotifyMessage() {}

		/// <summary>
		/// The float is sent in fixed 4-byte form under key byte 0x0D, not as a varint; 0.0 is the
		/// default and is skipped.
		/// </summary>
		private float _activityOverTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activityOverTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float activityOverTime
		{
			get { return _activityOverTime; }
			set { _activityOverTime = value; }
		}

		/// <summary>
		/// Tag 2 varint under key byte 0x10; an icon value of 0 is not written.
		/// </summary>
		private int _chestIcon;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"chestIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int chestIcon
		{
			get { return _chestIcon; }
			set { _chestIcon = value; }
		}

		private string _chestName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"chestName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string chestName
		{
			get { return _chestName; }
			set { _chestName = value; }
		}

		/// <summary>
		/// condComplete (tag 4) and condTarget (tag 5) are separate fields, and nothing here ties
		/// one to the other, so a pairing such as 7 and 5 serializes exactly as set.
		/// </summary>
		private int _condComplete;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"condComplete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condComplete
		{
			get { return _condComplete; }
			set { _condComplete = value; }
		}

		private int _condTarget;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"condTarget", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condTarget
		{
			get { return _condTarget; }
			set { _condTarget = value; }
		}

		private string _condTips = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"condTips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string condTips
		{
			get { return _condTips; }
			set { _condTips = value; }
		}

		/// <summary>
		/// curLayer (tag 7) and totalLayer (tag 12) are likewise unchecked against each other; a
		/// layer of 3 out of 10 writes 0x38 0x03 and 0x60 0x0A.
		/// </summary>
		private int _curLayer;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"curLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curLayer
		{
			get { return _curLayer; }
			set { _curLayer = value; }
		}

		/// <summary>
		/// Tag 8 varint under key byte 0x40; a remaining count of 0 is omitted and reads back as 0.
		/// </summary>
		private int _remainChestNum;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"remainChestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainChestNum
		{
			get { return _remainChestNum; }
			set { _remainChestNum = value; }
		}

		/// <summary>
		/// Held as an int varint under key byte 0x48. The type accepts negative values, and each
		/// one costs ten bytes.
		/// </summary>
		private int _remainRefreshTime;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remainRefreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainRefreshTime
		{
			get { return _remainRefreshTime; }
			set { _remainRefreshTime = value; }
		}

		/// <summary>
		/// Tag-10 string with key byte 0x52. It is keyed separately from chestName at tag 3, so
		/// both names can travel in one message.
		/// </summary>
		private string _specialChestName = string.Empty;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"specialChestName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string specialChestName
		{
			get { return _specialChestName; }
			set { _specialChestName = value; }
		}

		/// <summary>
		/// Tag-11 varint with key byte 0x58; a count of 0 is omitted, just as for remainChestNum.
		/// </summary>
		private int _specialRemainChestNum;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"specialRemainChestNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int specialRemainChestNum
		{
			get { return _specialRemainChestNum; }
			set { _specialRemainChestNum = value; }
		}

		private int _totalLayer;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"totalLayer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalLayer
		{
			get { return _totalLayer; }
			set { _totalLayer = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
