/*
 * Carries one integer guildLevel as protobuf field 1.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1728_GuildLevelNotifyMessage")]
	public class C1728_GuildLevelNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1728_GuildLevelNotifyMessage() {}

		private int _guildLevel;
		/// <summary>
		/// A guildLevel of 0 is the default and is omitted; a level of 5 is written as the two
		/// bytes 0x08 0x05, and no range on the level is enforced here.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildLevel
		{
			get { return _guildLevel; }
			set { _guildLevel = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
