/*
 * A protobuf-net request contract with no members. Its serialized body is empty apart from any
 * unknown fields kept in the extension object.
 */
namespace ProtoGuildBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1831_GuildBattleRewardReqMessage")]
	public class C1831_GuildBattleRewardReqMessage : global::ProtoBuf.IExtensible
	{
		public C1831_GuildBattleRewardReqMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
