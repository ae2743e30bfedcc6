/*
 * Carries a page of GuildListItem entries plus several ints and strings, as a protobuf-net
 * contract with the C1701 prefix. The ten members use field numbers 1 to 10 in the alphabetical
 * order of their property names. The numbers, not the names, go on the wire, so renumbering breaks
 * peers while renaming does not. A scalar equal to its DefaultValue is left out when writing and
 * reads back as that default, so a receiver cannot tell a sent 0 or empty string from a missing
 * one.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1701_GuildListRespMessage")]
	public class C1701_GuildListRespMessage : global::ProtoBuf.IExtensible
	{
		public C1701_GuildListRespMessage() {}

		private int _allyCD;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allyCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int allyCD
		{
			get { return _allyCD; }
			set { _allyCD = value; }
		}

		/// <summary>
		/// curPage and maxPage are plain ints with no range check here. A value of 0 is not written
		/// and reads back as 0.
		/// </summary>
		private int _curPage;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"curPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int curPage
		{
			get { return _curPage; }
			set { _curPage = value; }
		}

		private int _goods;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goods", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int goods
		{
			get { return _goods; }
			set { _goods = value; }
		}

		private string _guildAllyName = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"guildAllyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildAllyName
		{
			get { return _guildAllyName; }
			set { _guildAllyName = value; }
		}

		private string _guildWarName = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guildWarName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildWarName
		{
			get { return _guildWarName; }
			set { _guildWarName = value; }
		}

		/// <summary>
		/// The field is readonly and created here, so items is never null and has no setter.
		/// protobuf-net fills it by adding each decoded GuildListItem, and reading into an instance
		/// that already holds entries appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildListItem> _items = new global::System.Collections.Generic.List<global::ProtoGuild.GuildListItem>();
		/// <summary>
		/// There is no IsRequired or DefaultValue. An empty list writes nothing, and each entry
		/// goes out as its own field 6 record.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildListItem> items
		{
			get { return _items; }
		}

		private int _maxPage;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"maxPage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxPage
		{
			get { return _maxPage; }
			set { _maxPage = value; }
		}

		private int _oneKeyCD;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"oneKeyCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int oneKeyCD
		{
			get { return _oneKeyCD; }
			set { _oneKeyCD = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private int _warCD;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"warCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int warCD
		{
			get { return _warCD; }
			set { _warCD = value; }
		}

		/// <summary>
		/// Fields with unknown numbers from a peer land here and are written back out when the
		/// message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
