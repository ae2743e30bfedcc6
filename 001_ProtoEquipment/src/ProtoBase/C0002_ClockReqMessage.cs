/*
 * Sends one long, reqClock, at tag 1 for the C0002 clock request.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0002_ClockReqMessage")]
	public class C0002_ClockReqMessage : global::ProtoBuf.IExtensible
	{
		public C0002_ClockReqMessage() {}

		/// <summary>
		/// A long written as a plain varint: 0 is skipped and a negative value takes ten bytes.
		/// This class does not set what the number measures.
		/// </summary>
		private long _reqClock = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reqClock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long reqClock
		{
			get { return _reqClock; }
			set { _reqClock = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
