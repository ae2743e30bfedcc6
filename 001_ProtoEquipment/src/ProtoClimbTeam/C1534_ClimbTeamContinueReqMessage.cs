/*
 * Declares a request message with no declared members; protobuf-net encodes it to zero bytes
 * unless unknown fields were kept in its extension object.
 */
namespace ProtoClimbTeam
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1534_ClimbTeamContinueReqMessage")]
	public class C1534_ClimbTeamContinueReqMessage : global::ProtoBuf.IExtensible
	{
		public C1534_ClimbTeamContinueReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
