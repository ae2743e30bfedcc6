/*
 * A panel response for the match-three feature with fields on tags 2 to 11. It holds a list of
 * rank reward items, one total reward, a description string, two counters (times and totalTimes),
 * a list of per-role scores, a match time, an apply type, a param and a rank info id. The two
 * lists come back as empty lists when absent, and the single reward comes back as null. Every
 * other field falls back to zero or "". Tag 1 is not declared, so a payload using it keeps that
 * value only in the extension storage.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1790_MatchThreePanelRespMessage")]
	public class C1790_MatchThreePanelRespMessage : global::ProtoBuf.IExtensible
	{
		public C1790_MatchThreePanelRespMessage() {}

		/// <summary>
		/// A repeated field on tag 2. Protobuf-net fills this read-only list in place, one
		/// MatchThreeRankRewardItem per occurrence in wire order, so the list order matches what
		/// the sender wrote.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MatchThreeRankRewardItem> _rewardItem = new global::System.Collections.Generic.List<MatchThreeRankRewardItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"rewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MatchThreeRankRewardItem> rewardItem
		{
			get { return _rewardItem; }
		}
		/// <summary>
		/// Has no initializer, so it stays null until tag 3 is read. A null value is not written.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _totalRewardItem;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalRewardItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem totalRewardItem
		{
			get { return _totalRewardItem; }
			set { _totalRewardItem = value; }
		}
		private string _desc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string desc
		{
			get { return _desc; }
			set { _desc = value; }
		}
		/// <summary>
		/// times and totalTimes are separate varints. This class keeps no relation between them,
		/// such as one not exceeding the other; it stores whatever the sender wrote.
		/// </summary>
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
		private int _totalTimes = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"totalTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int totalTimes
		{
			get { return _totalTimes; }
			set { _totalTimes = value; }
		}
		/// <summary>
		/// Holds MatchThreeRoleScoreItem entries on tag 7. C1795_MatchThreeResultNotifyMessage uses
		/// a different element type for its own scoreInfo list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MatchThreeRoleScoreItem> _scoreInfo = new global::System.Collections.Generic.List<MatchThreeRoleScoreItem>();
		[global::ProtoBuf.ProtoMember(7, Name=@"scoreInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MatchThreeRoleScoreItem> scoreInfo
		{
			get { return _scoreInfo; }
		}
		private int _matchTime = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"matchTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int matchTime
		{
			get { return _matchTime; }
			set { _matchTime = value; }
		}
		private int _applyType = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"applyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int applyType
		{
			get { return _applyType; }
			set { _applyType = value; }
		}
		private int _param = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int param
		{
			get { return _param; }
			set { _param = value; }
		}
		/// <summary>
		/// rankInfoId on tag 11 is the highest tag. A new field should take 12 or above, so
		/// existing readers keep decoding tags 2 to 11 unchanged and route the new tag to their
		/// extension storage.
		/// </summary>
		private int _rankInfoId = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"rankInfoId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankInfoId
		{
			get { return _rankInfoId; }
			set { _rankInfoId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
