/*
 * Request contract with no members of its own. It encodes as an empty message, apart from any
 * unknown fields held in extensionObject from an earlier read.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1584_GuildRobScoreReqMessage")]
	public class C1584_GuildRobScoreReqMessage : global::ProtoBuf.IExtensible
	{
		public C1584_GuildRobScoreReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
