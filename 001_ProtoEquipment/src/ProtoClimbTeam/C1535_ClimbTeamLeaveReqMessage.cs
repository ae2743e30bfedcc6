/*
 * Declares a field-less request message; its encoded body is empty except for any fields of
 * unknown tag held in its extension object.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1535_ClimbTeamLeaveReqMessage")]
	public class C1535_ClimbTeamLeaveReqMessage : global::ProtoBuf.IExtensible
	{
		public C1535_ClimbTeamLeaveReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
