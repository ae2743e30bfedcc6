/*
 * Groups the summary values of a team-battle panel into one contract with eleven fields: inspire
 * text and token data, a match time, a nested TeamBattleMyItem, the player's rank, win count and
 * win score, a remaining time, a score and a shop id. It is nested as field 1 of
 * C1619_TeamBattlePanelFinalRespMessage. Each int is a signed varint, so a value of 300 takes two
 * bytes and any negative value takes ten.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBattleBaseItem")]
	public class TeamBattleBaseItem : global::ProtoBuf.IExtensible
	{
		public TeamBattleBaseItem() {}

		private string _inspireDesc = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"inspireDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inspireDesc
		{
			get { return _inspireDesc; }
			set { _inspireDesc = value; }
		}
		/// <summary>
		/// inspireTokenNum and inspireTokenType are separate varint fields 2 and 3; receiving one
		/// does not mean the other was sent, since each 0 is skipped on its own.
		/// </summary>
		private int _inspireTokenNum = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"inspireTokenNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inspireTokenNum
		{
			get { return _inspireTokenNum; }
			set { _inspireTokenNum = value; }
		}
		private int _inspireTokenType = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"inspireTokenType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inspireTokenType
		{
			get { return _inspireTokenType; }
			set { _inspireTokenType = value; }
		}
		private int _matchTime = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"matchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTime
		{
			get { return _matchTime; }
			set { _matchTime = value; }
		}
		/// <summary>
		/// The only member here without a DefaultValue attribute; it starts null, and protobuf-net
		/// writes it only when it holds an object, as a length-prefixed sub-message under field 5.
		/// </summary>
		private global::ProtoTeamBattle.TeamBattleMyItem _myItem = default(global::ProtoTeamBattle.TeamBattleMyItem);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"myItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::ProtoTeamBattle.TeamBattleMyItem myItem
		{
			get { return _myItem; }
			set { _myItem = value; }
		}
		private int _myRank = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"myRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myRank
		{
			get { return _myRank; }
			set { _myRank = value; }
		}
		private int _myWinCount = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"myWinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myWinCount
		{
			get { return _myWinCount; }
			set { _myWinCount = value; }
		}
		private int _myWinScore = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"myWinScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int myWinScore
		{
			get { return _myWinScore; }
			set { _myWinScore = value; }
		}
		/// <summary>
		/// Field 9, so its key byte is 9*8 = 72; fields 1 to 15 all fit their key in one byte.
		/// </summary>
		private int _remainTime = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remainTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int remainTime
		{
			get { return _remainTime; }
			set { _remainTime = value; }
		}
		private int _score = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score
		{
			get { return _score; }
			set { _score = value; }
		}
		/// <summary>
		/// Field 11 takes key byte 88; members numbered above 15 would need two-byte keys.
		/// </summary>
		private int _shopId = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"shopId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int shopId
		{
			get { return _shopId; }
			set { _shopId = value; }
		}

		/// <summary>
		/// Stores fields whose numbers this class does not declare; Extensible.GetExtensionObject
		/// creates that storage on demand when createIfMissing is true, and those fields are
		/// written back on re-encoding.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
