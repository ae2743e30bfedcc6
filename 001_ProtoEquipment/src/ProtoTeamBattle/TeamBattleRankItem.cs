/*
 * Represents one row of the rank list in C1620_TeamBattleRoleRankRespMessage: an index, the heads
 * of the players in that row, a server name, a score and a win count. Each scalar is skipped when
 * it equals its default, and the head list is written as repeated sub-messages.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBattleRankItem")]
	public class TeamBattleRankItem : global::ProtoBuf.IExtensible
	{
		public TeamBattleRankItem() {}

		/// <summary>
		/// The index is set by the sender; nothing here ties it to the row's position in rankItems.
		/// </summary>
		private int _index = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index
		{
			get { return _index; }
			set { _index = value; }
		}
		/// <summary>
		/// Filled by Add when decoded; an empty list writes no field-2 entries at all, so a row
		/// with no heads decodes with an empty list, not null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamBattleHeadItem> _headItems = new global::System.Collections.Generic.List<TeamBattleHeadItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"headItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamBattleHeadItem> headItems
		{
			get { return _headItems; }
		}
		private string _serverName = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _winNum = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
