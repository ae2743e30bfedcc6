/*
 * Holds a list of GuildAltarRankItem entries, a nested ProtoCommon.IntPairItem myData and an int
 * rankType under tags 1 to 3.
 */
namespace ProtoGuildAltar
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1842_GuildAltarRankNotifyMessage")]
	public class C1842_GuildAltarRankNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1842_GuildAltarRankNotifyMessage() {}

		/// <summary>
		/// items is created with the object and has no setter, so it is never null, and an empty
		/// list sends nothing for tag 1.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> _items = new global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoGuildAltar.GuildAltarRankItem> items
		{
			get { return _items; }
		}

		/// <summary>
		/// myData is null until set and is left out of the message while null, so a reader must
		/// allow it to be missing.
		/// </summary>
		private global::ProtoCommon.IntPairItem _myData = default(global::ProtoCommon.IntPairItem);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoCommon.IntPairItem myData
		{
			get { return _myData; }
			set { _myData = value; }
		}

		/// <summary>
		/// rankType is sent as a varint and omitted when 0.
		/// </summary>
		private int _rankType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankType
		{
			get { return _rankType; }
			set { _rankType = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
