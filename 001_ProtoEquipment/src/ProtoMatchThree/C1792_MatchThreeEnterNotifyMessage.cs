/*
 * An enter notification for the match-three feature. It holds three repeated lists on tags 2 to 4:
 * monster items under the name scoreItem, per-role scores and NPC function data. An
 * activityOverTime int follows on tag 5. Each list starts empty and only grows as matching tags
 * are read.
 */
using System;
using System.Collections.Generic;
namespace ProtoMatchThree
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C1792_MatchThreeEnterNotifyMessage")]
	public class C1792_MatchThreeEnterNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C1792_MatchThreeEnterNotifyMessage() {}

		/// <summary>
		/// The property is named scoreItem but holds MatchThreeMonsterItem entries. The wire
		/// identity is tag 2, and the element type, not the name, decides how entries decode.
		/// </summary>
		private readonly global::System.Collections.Generic.List<MatchThreeMonsterItem> _scoreItem = new global::System.Collections.Generic.List<MatchThreeMonsterItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"scoreItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MatchThreeMonsterItem> scoreItem
		{
			get { return _scoreItem; }
		}
		private readonly global::System.Collections.Generic.List<MatchThreeRoleScoreItem> _roleScoreItem = new global::System.Collections.Generic.List<MatchThreeRoleScoreItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"roleScoreItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<MatchThreeRoleScoreItem> roleScoreItem
		{
			get { return _roleScoreItem; }
		}
		/// <summary>
		/// The element type comes from the ProtoNpc namespace. Each tag-4 occurrence becomes one
		/// NpcFunctionDataItem, appended in order.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoNpc.NpcFunctionDataItem> _functionItem = new global::System.Collections.Generic.List<ProtoNpc.NpcFunctionDataItem>();
		[global::ProtoBuf.ProtoMember(4, Name=@"functionItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoNpc.NpcFunctionDataItem> functionItem
		{
			get { return _functionItem; }
		}
		/// <summary>
		/// A plain int on tag 5 that is omitted when zero, so an absent value and zero read the
		/// same.
		/// </summary>
		private int _activityOverTime = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activityOverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int activityOverTime
		{
			get { return _activityOverTime; }
			set { _activityOverTime = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
