/*
 * Notice with a text string, info, at tag 1 and an int named seconds at tag 2; each field is
 * optional and skipped on the wire when it holds its default.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0033_TopInfoNotifyMessage")]
	public class C0033_TopInfoNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0033_TopInfoNotifyMessage() {}

		private string _info = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string info
		{
			get { return _info; }
			set { _info = value; }
		}

		/// <summary>
		/// The value is an ordinary int varint with no range check here, so a negative number is
		/// accepted and costs ten bytes on the wire.
		/// </summary>
		private int _seconds;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"seconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seconds
		{
			get { return _seconds; }
			set { _seconds = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
