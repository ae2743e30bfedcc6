/*
 * Response with five optional scalar fields: applySecond, param, status and type as varint ints
 * under tags 1, 3, 4 and 5, and info as a string under tag 2. A field equal to its default (0 or
 * empty string) is left off the wire. A reader that sees no tag keeps the initializer value, so
 * absent and default read back the same.
 */
namespace ProtoApply
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0140_ApplyRespMessage")]
	public class C0140_ApplyRespMessage : global::ProtoBuf.IExtensible
	{
		public C0140_ApplyRespMessage() {}

		/// <summary>
		/// TwosComplement makes a negative value such as -1 cost ten varint bytes, while 0 costs
		/// none.
		/// </summary>
		private int _applySecond;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"applySecond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int applySecond
		{
			get { return _applySecond; }
			set { _applySecond = value; }
		}

		/// <summary>
		/// Starts as string.Empty, so a reply without tag 2 yields "" and not null. A null assigned
		/// here is skipped when writing.
		/// </summary>
		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		private int _param;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int param
		{
			get { return _param; }
			set { _param = value; }
		}

		private int _status;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
