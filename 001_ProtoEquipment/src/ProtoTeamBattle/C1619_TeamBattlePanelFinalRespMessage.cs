/*
 * Assembles a final panel response from one nested TeamBattleBaseItem, a rank number and a list of
 * per-server rank rows. Nested members are written as length-prefixed sub-messages.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1619_TeamBattlePanelFinalRespMessage")]
	public class C1619_TeamBattlePanelFinalRespMessage : global::ProtoBuf.IExtensible
	{
		public C1619_TeamBattlePanelFinalRespMessage() {}

		/// <summary>
		/// Stays null until it is set or decoded; a null baseItem is left out of the encoded
		/// message.
		/// </summary>
		private TeamBattleBaseItem _baseItem;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baseItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public TeamBattleBaseItem baseItem
		{
			get { return _baseItem; }
			set { _baseItem = value; }
		}
		private int _myServerRank = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"myServerRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myServerRank
		{
			get { return _myServerRank; }
			set { _myServerRank = value; }
		}
		/// <summary>
		/// Readonly list filled by Add during decoding; each TeamBattleServerRankItem becomes a
		/// separate field-3 entry, and the list order is the order sent.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamBattleServerRankItem> _serverRankItems = new global::System.Collections.Generic.List<TeamBattleServerRankItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"serverRankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamBattleServerRankItem> serverRankItems
		{
			get { return _serverRankItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
