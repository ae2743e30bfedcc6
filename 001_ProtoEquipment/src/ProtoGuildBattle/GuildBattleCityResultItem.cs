/*
 * Describes one result as a protobuf-net contract: two strings, a repeated list of
 * GuildBattlePillarItem sub-messages and two ints. Only the list lacks a setter. It is created
 * with the object, so after construction or reading it is never null, only possibly empty.
 */
namespace ProtoGuildBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildBattleCityResultItem")]
	public class GuildBattleCityResultItem : global::ProtoBuf.IExtensible
	{
		public GuildBattleCityResultItem() {}

		private string _cityName = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string cityName
		{
			get { return _cityName; }
			set { _cityName = value; }
		}

		private string _guildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guildName
		{
			get { return _guildName; }
			set { _guildName = value; }
		}

		/// <summary>
		/// Field 3. protobuf-net appends each decoded GuildBattlePillarItem to this existing list
		/// in wire order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattlePillarItem> _pillarItems = new global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattlePillarItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"pillarItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildBattle.GuildBattlePillarItem> pillarItems
		{
			get { return _pillarItems; }
		}

		/// <summary>
		/// resultType and type are separate varint ints at fields 4 and 5. Both treat 0 as absent,
		/// so on the wire 0 cannot mean anything different from a missing value.
		/// </summary>
		private int _resultType;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"resultType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resultType
		{
			get { return _resultType; }
			set { _resultType = value; }
		}

		private int _type;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
