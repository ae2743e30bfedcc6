/*
 * Carries a string identifier and an integer as tags 1 and 2 of a protobuf-net message.
 */
namespace ProtoActivity
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C4003_FieldBossJoinReqMessage")]
	public class C4003_FieldBossJoinReqMessage : global::ProtoBuf.IExtensible
	{
		public C4003_FieldBossJoinReqMessage() {}

		private string _mosterId = string.Empty;
		/// <summary>
		/// The identifier travels as a UTF-8 string under key byte 0x0A, not as a number; an empty
		/// string is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"mosterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mosterId
		{
			get { return _mosterId; }
			set { _mosterId = value; }
		}

		private int _lineId;
		/// <summary>
		/// Written as key byte 0x10 followed by a varint; a lineId of 0 is skipped as the default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lineId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lineId
		{
			get { return _lineId; }
			set { _lineId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
