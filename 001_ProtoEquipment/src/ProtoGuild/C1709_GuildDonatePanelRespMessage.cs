/*
 * Carries four ints, donateValue, guildLevel, maxUsed and todayUsed, and a list of GuildDonateItem
 * entries, as the protobuf-net response contract with the C1709 prefix. Each int is left off the
 * wire when it is 0. The list writes nothing when it is empty.
 */
namespace ProtoGuild
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1709_GuildDonatePanelRespMessage")]
	public class C1709_GuildDonatePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1709_GuildDonatePanelRespMessage() {}

		private int _donateValue;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"donateValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int donateValue
		{
			get { return _donateValue; }
			set { _donateValue = value; }
		}

		private int _guildLevel;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildLevel
		{
			get { return _guildLevel; }
			set { _guildLevel = value; }
		}

		/// <summary>
		/// The list is getter-only and created at construction, so items is never null. Decoding
		/// appends each field 3 record to whatever the list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuild.GuildDonateItem> _items = new global::System.Collections.Generic.List<global::ProtoGuild.GuildDonateItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuild.GuildDonateItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// maxUsed and todayUsed are separate ints, and nothing here keeps todayUsed at or below
		/// maxUsed. A sender could set todayUsed to 5 with maxUsed at 3, and it would encode as is.
		/// </summary>
		private int _maxUsed;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"maxUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int maxUsed
		{
			get { return _maxUsed; }
			set { _maxUsed = value; }
		}

		private int _todayUsed;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"todayUsed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int todayUsed
		{
			get { return _todayUsed; }
			set { _todayUsed = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
