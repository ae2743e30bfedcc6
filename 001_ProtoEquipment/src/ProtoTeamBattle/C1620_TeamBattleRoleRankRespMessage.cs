/*
 * Answers a role-rank request with the caller's rank, score and win count, plus a list of
 * TeamBattleRankItem rows. The scalar members follow the same default rule as the other messages:
 * zero is not sent, so a rank of 0 cannot be told apart from an unset one.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1620_TeamBattleRoleRankRespMessage")]
	public class C1620_TeamBattleRoleRankRespMessage : global::ProtoBuf.IExtensible
	{
		public C1620_TeamBattleRoleRankRespMessage() {}

		private int _myRank = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		private int _winNum = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"winNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winNum
		{
			get { return _winNum; }
			set { _winNum = value; }
		}
		/// <summary>
		/// Field 4 is repeated: every row is its own length-prefixed entry, and decoding into an
		/// existing object appends to whatever rows the list already holds.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamBattleRankItem> _rankItems = new global::System.Collections.Generic.List<TeamBattleRankItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"rankItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamBattleRankItem> rankItems
		{
			get { return _rankItems; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
