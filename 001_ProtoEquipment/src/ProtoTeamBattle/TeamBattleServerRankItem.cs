/*
 * Holds one row of the per-server ranking: an index, a server name and a score.
 * C1619_TeamBattlePanelFinalRespMessage carries a list of these next to the player's own
 * myServerRank.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBattleServerRankItem")]
	public class TeamBattleServerRankItem : global::ProtoBuf.IExtensible
	{
		public TeamBattleServerRankItem() {}

		/// <summary>
		/// index and score are both int32 varints; since 0 is not written, a row at index 0 arrives
		/// with only its non-zero fields.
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
		/// An empty server name is omitted and reads back as "".
		/// </summary>
		private string _serverName = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string serverName
		{
			get { return _serverName; }
			set { _serverName = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
