/*
 * Notify message holding only a repeated list of NpcQuestFlagItem values from the ProtoNpc
 * namespace, under tag 1.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0434_UpdateNpcQuestFlagNotifyMessage")]
	public class C0434_UpdateNpcQuestFlagNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0434_UpdateNpcQuestFlagNotifyMessage() {}

		/// <summary>
		/// The list exists from construction, so a message with no entries reads back as an empty
		/// list, never null; each wire entry becomes one appended item.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoNpc.NpcQuestFlagItem> _npcQuestFlagItemList = new global::System.Collections.Generic.List<ProtoNpc.NpcQuestFlagItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"npcQuestFlagItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoNpc.NpcQuestFlagItem> npcQuestFlagItemList
		{
			get { return _npcQuestFlagItemList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
