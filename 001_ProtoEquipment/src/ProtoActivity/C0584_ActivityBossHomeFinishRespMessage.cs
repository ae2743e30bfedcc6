/*
 * Defines a protobuf-net message of two optional ints under tags 1 and 2. Each is encoded as a
 * varint and omitted when it is 0.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0584_ActivityBossHomeFinishRespMessage")]
	public class C0584_ActivityBossHomeFinishRespMessage : global::ProtoBuf.IExtensible
	{
		public C0584_ActivityBossHomeFinishRespMessage() {}

		private int _passTimeMs;
		/// <summary>
		/// As a worked example, a value of 1500 is written as 08 DC 0B. The low seven bits, 0x5C,
		/// become 0xDC with the continuation bit set, and the remaining bits give 0x0B.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"passTimeMs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int passTimeMs
		{
			get { return _passTimeMs; }
			set { _passTimeMs = value; }
		}

		private int _result;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
