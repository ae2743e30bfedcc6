/*
 * Declares a protobuf-net message with no fields of its own, so its encoded body is empty unless
 * its extension object holds unknown fields read earlier.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1531_ClimbTeamReqMessage")]
	public class C1531_ClimbTeamReqMessage : global::ProtoBuf.IExtensible
	{
		public C1531_ClimbTeamReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
