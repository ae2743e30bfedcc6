/*
 * A result notification for match three with four fields on tags 1 to 4: a list of
 * RoleRankResultItem, a list of score items whose type comes from ProtoMeleeFour, one
 * TokenAndGoodsItem and a rank id. Both lists start empty and are appended to while reading. The
 * item stays null if tag 3 is absent, and the rank id reads as zero.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1795_MatchThreeResultNotifyMessage")]
	public class C1795_MatchThreeResultNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1795_MatchThreeResultNotifyMessage() {}

		private readonly global::System.Collections.Generic.List<RoleRankResultItem> _resultItems = new global::System.Collections.Generic.List<RoleRankResultItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"resultItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleRankResultItem> resultItems
		{
			get { return _resultItems; }
		}
		/// <summary>
		/// Holds MeleeFourScoreItem rather than the MatchThreeRoleScoreItem used by
		/// C1790_MatchThreePanelRespMessage. Code that consumes both messages must handle two
		/// different score element types.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMeleeFour.MeleeFourScoreItem> _scoreInfo = new global::System.Collections.Generic.List<ProtoMeleeFour.MeleeFourScoreItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"scoreInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMeleeFour.MeleeFourScoreItem> scoreInfo
		{
			get { return _scoreInfo; }
		}
		/// <summary>
		/// Null when tag 3 is missing, so callers must check before reading its contents. A null
		/// value is also not written.
		/// </summary>
		private ProtoGoodsCommon.TokenAndGoodsItem _item;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProtoGoodsCommon.TokenAndGoodsItem item
		{
			get { return _item; }
			set { _item = value; }
		}
		private int _rankId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"rankId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rankId
		{
			get { return _rankId; }
			set { _rankId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
