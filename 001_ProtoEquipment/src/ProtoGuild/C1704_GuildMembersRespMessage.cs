/*
 * Carries a list of GuildMembersItem entries and an int myPositionId as the protobuf-net response
 * contract with the C1704 prefix.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1704_GuildMembersRespMessage")]
	public class C1704_GuildMembersRespMessage : global::ProtoBuf.IExtensible
	{
		public C1704_GuildMembersRespMessage() {}

		/// <summary>
		/// The list is getter-only and created at construction, so items is never null. Decoding
		/// adds one entry per field 1 record, appending to any entries already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildMembersItem> _items = new global::System.Collections.Generic.List<global::ProtoGuild.GuildMembersItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildMembersItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// A myPositionId of 0 is not written and reads back as 0.
		/// </summary>
		private int _myPositionId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myPositionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myPositionId
		{
			get { return _myPositionId; }
			set { _myPositionId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
