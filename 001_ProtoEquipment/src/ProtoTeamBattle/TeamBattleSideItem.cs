/*
 * Summarizes one side of a finished match: a score change, the role lines of its players, a total
 * score and a win score. C1617_TeamBattleResultNotifyMessage holds one of these for each side.
 */
using System;
using System.Collections.Generic;
namespace ProtoTeamBattle
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TeamBattleSideItem")]
	public class TeamBattleSideItem : global::ProtoBuf.IExtensible
	{
		public TeamBattleSideItem() {}

		/// <summary>
		/// changeScore is a signed int; a value such as -20 is legal and encodes as ten varint
		/// bytes.
		/// </summary>
		private int _changeScore = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"changeScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int changeScore
		{
			get { return _changeScore; }
			set { _changeScore = value; }
		}
		/// <summary>
		/// Readonly list of TeamBattleResultRoleItem; decoding appends field-2 entries, and nothing
		/// here relates its length or scores to totalScore.
		/// </summary>
		private readonly global::System.Collections.Generic.List<TeamBattleResultRoleItem> _roleItems = new global::System.Collections.Generic.List<TeamBattleResultRoleItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"roleItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<TeamBattleResultRoleItem> roleItems
		{
			get { return _roleItems; }
		}
		/// <summary>
		/// totalScore and winScore are sent as given; the class computes neither from changeScore
		/// nor from the role items.
		/// </summary>
		private int _totalScore = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalScore
		{
			get { return _totalScore; }
			set { _totalScore = value; }
		}
		private int _winScore = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"winScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int winScore
		{
			get { return _winScore; }
			set { _winScore = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
