/*
 * A protobuf-net message with one optional int, currentDateTime, at tag 1.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0010_SpeedUpDecideReqMessage")]
	public class C0010_SpeedUpDecideReqMessage : global::ProtoBuf.IExtensible
	{
		public C0010_SpeedUpDecideReqMessage() {}

		private int _currentDateTime;
		/// <summary>
		/// The value is a 32-bit signed int written as a varint. Zero is omitted, a negative value
		/// costs ten bytes, and nothing wider than 32 bits fits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentDateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int currentDateTime
		{
			get { return _currentDateTime; }
			set { _currentDateTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
