/*
 * Groups four lists of the shared GuildAltarRankItem type under fields 1 to 4 as a protobuf-net
 * contract. All four lists have the same element type, so only the field number tells them apart
 * on the wire. Renumbering any member would move its entries into a different list for a peer that
 * uses the old numbers. No list has a setter: each is created with the object and filled by Add or
 * by the deserializer.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1847_GuildAltarGuildRankNotifyMessage")]
	public class C1847_GuildAltarGuildRankNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1847_GuildAltarGuildRankNotifyMessage() {}

		/// <summary>
		/// Field 1. An empty list is absent on the wire and still decodes as an empty, non-null
		/// list, because the field initializer creates it with the object.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> _guildDamageItems = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"guildDamageItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> guildDamageItems
		{
			get { return _guildDamageItems; }
		}

		/// <summary>
		/// Field 2. It is told apart from the other three lists only by this number.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> _guildKillItems = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"guildKillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> guildKillItems
		{
			get { return _guildKillItems; }
		}

		/// <summary>
		/// Field 3. On reading, its entries are appended in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> _roleDamageItems = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roleDamageItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> roleDamageItems
		{
			get { return _roleDamageItems; }
		}

		/// <summary>
		/// Field 4. Like the others, it is never null after construction or deserialization.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> _roleKillItems = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"roleKillItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> roleKillItems
		{
			get { return _roleKillItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
