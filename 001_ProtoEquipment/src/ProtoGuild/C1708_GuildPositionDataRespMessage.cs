/*
 * Carries a list of GuildPositionDataItem entries under the singular property name item, as the
 * protobuf-net response contract with the C1708 prefix.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1708_GuildPositionDataRespMessage")]
	public class C1708_GuildPositionDataRespMessage : global::ProtoBuf.IExtensible
	{
		public C1708_GuildPositionDataRespMessage() {}

		/// <summary>
		/// The field is readonly, so the list is never null and has no setter. Decoding appends one
		/// entry per field 1 record, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildPositionDataItem> _item = new global::System.Collections.Generic.List<global::ProtoGuild.GuildPositionDataItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildPositionDataItem> item
		{
			get { return _item; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
