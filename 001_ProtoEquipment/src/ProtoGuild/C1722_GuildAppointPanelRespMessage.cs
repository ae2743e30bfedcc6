/*
 * Carries a repeated list of GuildPositionItem entries as protobuf field 1.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1722_GuildAppointPanelRespMessage")]
	public class C1722_GuildAppointPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1722_GuildAppointPanelRespMessage() {}

		/// <summary>
		/// The readonly list is created with the object and has no setter, so callers fill it with
		/// Add; an empty list writes no bytes and reads back as an empty list, never null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildPositionItem> _positions = new global::System.Collections.Generic.List<global::ProtoGuild.GuildPositionItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"positions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildPositionItem> positions
		{
			get { return _positions; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
