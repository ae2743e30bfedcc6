/*
 * Response combining an optional TeamBattleBaseItem under tag 1 with a repeated list of
 * TeamBattleRankItem under tag 2.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1610_TeamBattlePanelRespMessage")]
	public class C1610_TeamBattlePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1610_TeamBattlePanelRespMessage() {}

		/// <summary>
		/// Stays null when tag 1 is missing. A null baseItem is not written.
		/// </summary>
		private TeamBattleBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TeamBattleBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		/// <summary>
		/// Readonly with no setter. Deserializing appends rank entries to this list, and an empty
		/// list adds no bytes to the message.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamBattleRankItem> _rankItems = new global::System.Collections.Generic.List<TeamBattleRankItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamBattleRankItem> rankItems
		{
			get { return _rankItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
