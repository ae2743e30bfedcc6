/*
 * Request made only of optional scalars: one int actionType at tag 1 and eight strings at tags 2
 * to 9. Every string starts empty and carries DefaultValue(""), so protobuf-net writes only the
 * fields that were set to a non-empty value. The properties are plain accessors and do no checks,
 * so any length or format rule for these strings lies with the code that fills them.
 */
namespace ProtoCharge
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C2803_ChargeCallbackReqMessage")]
	public class C2803_ChargeCallbackReqMessage : global::ProtoBuf.IExtensible
	{
		public C2803_ChargeCallbackReqMessage() {}

		/// <summary>
		/// Varint after key 0x08; 0 is the default and is left off the wire, so a receiver cannot
		/// tell 0 from a missing field.
		/// </summary>
		private int _actionType;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"actionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int actionType
		{
			get { return _actionType; }
			set { _actionType = value; }
		}

		/// <summary>
		/// Length-delimited after key 0x12; an empty env is not written.
		/// </summary>
		private string _env = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"env", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string env
		{
			get { return _env; }
			set { _env = value; }
		}

		/// <summary>
		/// Tag 3, key byte 0x1A = (3 &lt;&lt; 3) | 2; carried as an opaque string that nothing here
		/// parses.
		/// </summary>
		private string _extendInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extendInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string extendInfo
		{
			get { return _extendInfo; }
			set { _extendInfo = value; }
		}

		private string _openkey = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string openkey
		{
			get { return _openkey; }
			set { _openkey = value; }
		}

		/// <summary>
		/// Stored and sent as a plain string like the other fields; nothing here encodes or hides
		/// it.
		/// </summary>
		private string _payToken = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"payToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string payToken
		{
			get { return _payToken; }
			set { _payToken = value; }
		}

		/// <summary>
		/// Initialised with a literal rather than string.Empty; both give the same default.
		/// </summary>
		private string _pf = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pf", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pf
		{
			get { return _pf; }
			set { _pf = value; }
		}

		private string _pfkey = string.Empty;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"pfkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string pfkey
		{
			get { return _pfkey; }
			set { _pfkey = value; }
		}

		private string _ptType = string.Empty;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ptType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string ptType
		{
			get { return _ptType; }
			set { _ptType = value; }
		}

		/// <summary>
		/// Tag 9 is the last one used; a new field needs a fresh number, since reusing one would
		/// make readers decode it into the wrong property.
		/// </summary>
		private string _refreshToken = string.Empty;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"refreshToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string refreshToken
		{
			get { return _refreshToken; }
			set { _refreshToken = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
