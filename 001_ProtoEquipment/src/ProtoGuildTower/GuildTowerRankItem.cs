/*
 * Rank entry carrying a name string and an int value; it is the element type of
 * C1303_GuildTowerRankNotifyMessage.items.
 */
namespace ProtoGuildTower
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuildTowerRankItem")]
	public class GuildTowerRankItem : global::ProtoBuf.IExtensible
	{
		public GuildTowerRankItem() {}

		/// <summary>
		/// Initialized with an empty literal, which equals string.Empty and the DefaultValue, so an
		/// unset name is not written.
		/// </summary>
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _value = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int value
		{
			get { return _value; }
			// Inside this setter, value names the incoming argument, not the property, so this
			// line stores the new int into _value.
			set { _value = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
