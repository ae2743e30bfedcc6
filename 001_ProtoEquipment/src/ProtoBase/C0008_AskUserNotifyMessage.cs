/*
 * A protobuf-net message with eight optional fields: cancelName, cancelParameter, confirmName and
 * confirmParameter as strings, a float confirmTimeout, a bool onlyOneOpt, a tips string and an int
 * type. Each field is independent data. No code here pairs a name with its parameter or checks the
 * range of the timeout.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0008_AskUserNotifyMessage")]
	public class C0008_AskUserNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0008_AskUserNotifyMessage() {}

		private string _cancelName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cancelName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cancelName
		{
			get { return _cancelName; }
			set { _cancelName = value; }
		}

		private string _cancelParameter = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cancelParameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cancelParameter
		{
			get { return _cancelParameter; }
			set { _cancelParameter = value; }
		}

		private string _confirmName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"confirmName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string confirmName
		{
			get { return _confirmName; }
			set { _confirmName = value; }
		}

		private string _confirmParameter = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"confirmParameter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string confirmParameter
		{
			get { return _confirmParameter; }
			set { _confirmParameter = value; }
		}

		private float _confirmTimeout;
		/// <summary>
		/// FixedSize stores the float as four little-endian bytes after the key 0x2D, so 1.5f is
		/// written as 0x2D 00 00 C0 3F. A timeout of 0 is omitted because it equals the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"confirmTimeout", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float confirmTimeout
		{
			get { return _confirmTimeout; }
			set { _confirmTimeout = value; }
		}

		private bool _onlyOneOpt;
		/// <summary>
		/// A true onlyOneOpt encodes as 0x30 0x01, and false is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"onlyOneOpt", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool onlyOneOpt
		{
			get { return _onlyOneOpt; }
			set { _onlyOneOpt = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private int _type;
		/// <summary>
		/// type at tag 8 has the key byte 0x40. A new field needs a tag of 9 or higher, because
		/// reusing any of tags 1 to 8 would make old and new peers misread each other.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
