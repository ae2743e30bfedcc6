/*
 * Describes one outcome as a protobuf-net contract: a list of GuildAltarRankItem entries, two
 * optional strings and a bool. List order is kept on the wire and on reading, so whatever order
 * the sender builds reaches the receiver unchanged.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1846_GuildAltarDayResultNotifyMessage")]
	public class C1846_GuildAltarDayResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1846_GuildAltarDayResultNotifyMessage() {}

		/// <summary>
		/// Getter-only list. Decoded field-1 entries are appended in arrival order, and an empty
		/// list writes no field-1 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> items
		{
			get { return _items; }
		}

		private string _name = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private string _npcName = string.Empty;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string npcName
		{
			get { return _npcName; }
			set { _npcName = value; }
		}

		/// <summary>
		/// A bool is written as a one-byte varint. Because false is the DefaultValue, only true is
		/// sent, and a missing field reads as false.
		/// </summary>
		private bool _win;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool win
		{
			get { return _win; }
			set { _win = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
