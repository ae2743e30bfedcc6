/*
 * A protobuf-net message with one optional string, eventId, at tag 1.
 */
namespace ProtoBase
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0011_RoleEventReportReqMessage")]
	public class C0011_RoleEventReportReqMessage : global::ProtoBuf.IExtensible
	{
		public C0011_RoleEventReportReqMessage() {}

		/// <summary>
		/// The initial "" is the same value as the DefaultValue, so an untouched instance writes no
		/// bytes for this field.
		/// </summary>
		private string _eventId = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string eventId
		{
			get { return _eventId; }
			set { _eventId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
