/*
 * Describes one entry of C1820_GuildBattlePanelRespMessage.items as a protobuf-net contract with
 * two strings and two ints. Each member is optional and is skipped when it equals its empty or
 * zero default.
 */
namespace ProtoGuildBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleCityItem")]
	public class GuildBattleCityItem : global::ProtoBuf.IExtensible
	{
		public GuildBattleCityItem() {}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// iconId and id are both varint ints, at fields 2 and 3. Swapping their numbers would
		/// quietly swap the two values for any peer that uses the current layout.
		/// </summary>
		private int _iconId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iconId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iconId
		{
			get { return _iconId; }
			set { _iconId = value; }
		}

		private int _id;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}

		/// <summary>
		/// name comes at field 4, after the two ints, while GuildAltarSiteItem puts its name at
		/// field 3.
		/// </summary>
		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
