/*
 * Bundles a description string with a list of TeamBattleHeadItem entries and is carried as field 5
 * of TeamBattleBaseItem. Types are fully qualified, so no using directives are needed.
 */
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBattleMyItem")]
	public class TeamBattleMyItem : global::ProtoBuf.IExtensible
	{
		public TeamBattleMyItem() {}

		/// <summary>
		/// string.Empty equals the DefaultValue "", so an unset desc is skipped.
		/// </summary>
		private string _desc = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}

		/// <summary>
		/// Readonly and never null; decoding appends each field-2 entry to it in the order
		/// received.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoTeamBattle.TeamBattleHeadItem> _items = new global::System.Collections.Generic.List<global::ProtoTeamBattle.TeamBattleHeadItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoTeamBattle.TeamBattleHeadItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
