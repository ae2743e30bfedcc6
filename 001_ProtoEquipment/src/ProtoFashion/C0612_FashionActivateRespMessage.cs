/*
 * Response body for activation, listed as command 612, reporting a success flag with failure text,
 * the id, its expiry value and an autoWear flag, at tags 1 to 5.
 */
namespace ProtoFashion
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0612_FashionActivateRespMessage")]
	public class C0612_FashionActivateRespMessage : global::ProtoBuf.IExtensible
	{
		public C0612_FashionActivateRespMessage() {}

		/// <summary>
		/// Booleans use the default varint format; false equals the declared default and is not
		/// written, so only true appears on the wire.
		/// </summary>
		private bool _autoWear;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"autoWear", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool autoWear
		{
			get { return _autoWear; }
			set { _autoWear = value; }
		}

		private int _expiredTime;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expiredTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int expiredTime
		{
			get { return _expiredTime; }
			set { _expiredTime = value; }
		}

		/// <summary>
		/// Starts as string.Empty rather than null, and DefaultValue("") makes empty text be
		/// skipped when writing, so a message with no tag 3 still reads back as an empty string.
		/// </summary>
		private string _failureInfo = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// A false value is omitted, so a missing tag 5 and an explicit false decode to the same
		/// state.
		/// </summary>
		private bool _success;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}

		/// <summary>
		/// Holds unknown-tag data lazily; GetExtensionObject creates the store only when asked with
		/// createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
