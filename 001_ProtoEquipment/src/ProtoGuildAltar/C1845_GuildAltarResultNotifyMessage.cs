namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1845_GuildAltarResultNotifyMessage")]
	public class C1845_GuildAltarResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1845_GuildAltarResultNotifyMessage() {}

		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarGuildResultItem> _guildItems = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarGuildResultItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"guildItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarGuildResultItem> guildItems
		{
			get { return _guildItems; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private readonly global::System.Collections.Generic.List<int> _roleItems = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"roleItems", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> roleItems
		{
			get { return _roleItems; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tips
		{
			get { return _tips; }
			set { _tips = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
