/*
 * Notify message wrapping a single repeated field of QuestBaseItem entries under tag 1, each
 * written as a length-delimited sub-message.
 */
using System;
using System.Collections.Generic;
namespace ProtoQuest
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"C0435_QuestCanAcceptNotifyMessage")]
	public class C0435_QuestCanAcceptNotifyMessage : global::ProtoBuf.IExtensible
	{
		public C0435_QuestCanAcceptNotifyMessage() {}

		/// <summary>
		/// Entries are appended in the order they arrive, and nothing here removes duplicates, so
		/// the same item sent twice appears twice.
		/// </summary>
		private readonly global::System.Collections.Generic.List<QuestBaseItem> _items = new global::System.Collections.Generic.List<QuestBaseItem>();
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<QuestBaseItem> items
		{
			get { return _items; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
