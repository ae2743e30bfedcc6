/*
 * Carries a repeated list of GuildMessagePanelItem entries as protobuf field 1.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1715_GuildMessagePanelRespMessage")]
	public class C1715_GuildMessagePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1715_GuildMessagePanelRespMessage() {}

		/// <summary>
		/// The list is readonly and has no setter, so it is never null; the deserializer appends
		/// each decoded entry to it, and an empty list writes nothing and decodes back to an empty
		/// list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildMessagePanelItem> _items = new global::System.Collections.Generic.List<global::ProtoGuild.GuildMessagePanelItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildMessagePanelItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
