/*
 * Pairs an info string under tag 1 with an int status under tag 2 as a protobuf-net message,
 * leaving out either one when it holds its default.
 */
namespace ProtoInstance
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0624_InstanceTimesBuyRespMessage")]
	public class C0624_InstanceTimesBuyRespMessage : global::ProtoBuf.IExtensible
	{
		public C0624_InstanceTimesBuyRespMessage() {}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// TwosComplement varint encoding stores a small positive status in one byte but a negative
		/// one, for example -1, in ten bytes, while 0 is omitted.
		/// </summary>
		private int _status;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
