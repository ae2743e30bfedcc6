/*
 * Carries one message mixing scalars and repeated fields: desc and tips strings, the ints ownId
 * and selectedId, a list of GuildAltarSiteItem and a list of int ownIds. Both lists are created
 * with the object and exposed without setters, so protobuf-net fills them by adding to the
 * existing instance while reading.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1840_GuildAltarPanelRespMessage")]
	public class C1840_GuildAltarPanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1840_GuildAltarPanelRespMessage() {}

		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// items has no setter and is never null; callers add or clear entries instead, and reading
		/// a second message into the same object appends to what is already there.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarSiteItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarSiteItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarSiteItem> items
		{
			get { return _items; }
		}

		private int _ownId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ownId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int ownId
		{
			get { return _ownId; }
			set { _ownId = value; }
		}

		/// <summary>
		/// ownIds is not marked packed, so each int is written with its own tag 4 key; an empty
		/// list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _ownIds = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(4, Name=@"ownIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> ownIds
		{
			get { return _ownIds; }
		}

		/// <summary>
		/// No check ties selectedId or ownId to an entry of ownIds or items; the values travel as
		/// sent.
		/// </summary>
		private int _selectedId;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"selectedId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int selectedId
		{
			get { return _selectedId; }
			set { _selectedId = value; }
		}

		private string _tips = string.Empty;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"tips", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
