/*
 * Response message for handing in a quest: a success flag and failure text, the quest as a nested
 * QuestBaseItem, its id as a separate int, and a repeated list of RoleQuestItem entries. Tags 1 to
 * 5 fix the wire layout; the property names only label the schema.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0433_DeliverRoleQuestRespMessage")]
	public class C0433_DeliverRoleQuestRespMessage : global::ProtoBuf.IExtensible
	{
		public C0433_DeliverRoleQuestRespMessage() {}

		private bool _success = default(bool);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool success
		{
			get { return _success; }
			set { _success = value; }
		}
		private string _failureInfo = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"failureInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string failureInfo
		{
			get { return _failureInfo; }
			set { _failureInfo = value; }
		}
		/// <summary>
		/// Unlike the accept response, tag 3 here holds a QuestBaseItem, not a RoleQuestItem; it is
		/// null when absent.
		/// </summary>
		private QuestBaseItem _quest;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public QuestBaseItem quest
		{
			get { return _quest; }
			set { _quest = value; }
		}
		/// <summary>
		/// questId travels apart from quest, so it can be read even when quest is null.
		/// </summary>
		private int _questId = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
		/// <summary>
		/// Getter-only list filled by appending during deserialization; clear or add to it rather
		/// than replace it, since there is no setter.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleQuestItem> _otherQuest = new global::System.Collections.Generic.List<RoleQuestItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"otherQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleQuestItem> otherQuest
		{
			get { return _otherQuest; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
