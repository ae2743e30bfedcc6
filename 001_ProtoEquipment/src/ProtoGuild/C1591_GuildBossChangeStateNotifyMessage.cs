namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1591_GuildBossChangeStateNotifyMessage")]
	public class C1591_GuildBossChangeStateNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1591_GuildBossChangeStateNotifyMessage() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
