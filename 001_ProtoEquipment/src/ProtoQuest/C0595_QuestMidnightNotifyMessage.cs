/*
 * A protobuf-net message made of three repeated fields: plain ints under tag 1, and lists of
 * RoleQuestItem and QuestBaseItem messages under tags 2 and 3. Each list is created once with the
 * instance and exposed without a setter, so deserialization appends into it and the properties
 * never return null.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0595_QuestMidnightNotifyMessage")]
	public class C0595_QuestMidnightNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0595_QuestMidnightNotifyMessage() {}

		/// <summary>
		/// The field is not marked packed, so each int is written with its own key; for example,
		/// the values 3 and 5 give the bytes 8, 3, 8, 5.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _questTypeList = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, Name=@"questTypeList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> questTypeList
		{
			get { return _questTypeList; }
		}
		/// <summary>
		/// An empty list writes nothing, so a decoded message lacking tag 2 leaves this list empty
		/// rather than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<RoleQuestItem> _roleQuestItemList = new global::System.Collections.Generic.List<RoleQuestItem>();
		[global::ProtoBuf.ProtoMember(2, Name=@"roleQuestItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RoleQuestItem> roleQuestItemList
		{
			get { return _roleQuestItemList; }
		}
		private readonly global::System.Collections.Generic.List<QuestBaseItem> _canAcceptQuestList = new global::System.Collections.Generic.List<QuestBaseItem>();
		[global::ProtoBuf.ProtoMember(3, Name=@"canAcceptQuestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<QuestBaseItem> canAcceptQuestList
		{
			get { return _canAcceptQuestList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
