/*
 * A protobuf-net request contract with no members. Its encoded body is empty except for any
 * unknown fields the extension object keeps.
 */
namespace ProtoGuildRob
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1581_GuildRobRewardPanelReqMessage")]
	public class C1581_GuildRobRewardPanelReqMessage : global::ProtoBuf.IExtensible
	{
		public C1581_GuildRobRewardPanelReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
