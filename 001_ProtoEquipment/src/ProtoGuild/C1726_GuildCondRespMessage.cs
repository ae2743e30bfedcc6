/*
 * Pairs an integer condId with a repeated list of GuildCondItem entries.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1726_GuildCondRespMessage")]
	public class C1726_GuildCondRespMessage : global::ProtoBuf.IExtensible
	{
		public C1726_GuildCondRespMessage() {}

		private int _condId;
		/// <summary>
		/// condId is a separate varint field, and nothing here checks that it matches any entry in
		/// items.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"condId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int condId
		{
			get { return _condId; }
			set { _condId = value; }
		}

		/// <summary>
		/// items is readonly with no setter and is never null; each entry is written as its own
		/// field-2 record under key 0x12, and an empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildCondItem> _items = new global::System.Collections.Generic.List<global::ProtoGuild.GuildCondItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildCondItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
